/*
 * Tests client data types in isolation: path building in ServerWrappedObject, equality of Recent
 * entries, the XML round trip and storage id of VisitedDataroom, dataroom feature checks, enum
 * reading from stored values, and progress reporting by ContentStream. Each test builds its
 * objects directly and asserts on them, with no state shared between tests. Room is a small
 * IDataroom built from key/value pairs, so the feature checks can be fed arbitrary property
 * values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Extensions;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.Service.FileTransfer.Transfers;
using Evdavex.Client.Common.Service.Operations.Enums;
using Evdavex.DataStorage;
using Xunit;

namespace Evdavex.Tests.Common
{
    public class DataContainerTests
    {
        [Fact]
        public void ServerObjectPathsAreBuiltFromCleanedParts()
        {
            // The URL carries a scheme, a trailing slash and a space, and the folder mixes
            // backslashes and forward slashes with separators at both ends; the asserts expect all
            // of these stripped and the folders joined with forward slashes.
            var document = new ServerWrappedObject("https://srv.example/ ", "Center", "Room", "Documents", @"\Legal\Contracts/", "nda.docx", 12, 5);

            Assert.Equal("srv.example", document.ServerUrl);
            Assert.Equal("Legal/Contracts", document.Folders);
            Assert.Equal("srv.example/Center/Room/Documents/Legal/Contracts/nda.docx", document.FullPath);
            Assert.Equal("srv.example/Center/Room/Documents/Legal/Contracts", document.Directory);

            // With empty center, room and area parts and null folders, the full path is expected
            // to collapse to the host alone rather than hold empty segments.
            var server = new ServerWrappedObject("http://srv.example", "", "", "", null, "", -1, -1);
            Assert.Equal("srv.example", server.FullPath);
            Assert.Equal(string.Empty, server.Folders);
        }

        [Fact]
        public void RecentsAreTheSameEntryPerObjectAndAddIn()
        {
            var item = new ServerWrappedObject("srv.example", "Center", "Room", "Documents", "", "a.xlsx", 12, 5);
            // Only this entry has LastRecentTime set, and it also differs from the next one in
            // RecentObjectType; equality is expected to ignore both and depend on the object and
            // the add-in type.
            var opened = new Recent(item, OneClientComponentType.Excel, RecentObjectType.Document) { LastRecentTime = DateTime.Now };
            var openedAgain = new Recent(item, OneClientComponentType.Excel, RecentObjectType.Folder);
            var fromWord = new Recent(item, OneClientComponentType.Word, RecentObjectType.Document);

            Assert.Equal(opened, openedAgain);
            Assert.Equal(opened.GetHashCode(), openedAgain.GetHashCode());
            Assert.NotEqual(opened, fromWord);
        }

        [Fact]
        public void VisitedDataroomXmlRoundTripAndStorageKey()
        {
            // The ampersand in the system name must survive escaping in ToXML and parsing back.
            var visited = new VisitedDataroom("srv.example/a&b", 42, true, false);
            var read = new VisitedDataroom(visited.ToXML());

            Assert.Equal(visited, read);
            Assert.True(read.TaskFeatureNotSupported);
            Assert.False(read.CalenderEventsFeatureNotSupported);
            // The storage id is expected to be the dataroom id rendered as a string.
            Assert.Equal("42", ((IStorageObject)read).Id);

            var legacy = new System.Xml.XmlDocument();
            // This XML uses the element name TaskFeaturedNotSupported, and the reader is expected
            // to still map it onto TaskFeatureNotSupported.
            legacy.LoadXml("<VisitedDataroom><System>srv.example</System><DataroomID>7</DataroomID><TaskFeaturedNotSupported>True</TaskFeaturedNotSupported></VisitedDataroom>");
            Assert.True(new VisitedDataroom(legacy.DocumentElement).TaskFeatureNotSupported);
        }

        [Fact]
        public void DataroomFeaturesComeFromItsProperties()
        {
            // CheckOut is an int here and a string in the negative case below, so the check is
            // expected to accept either form; a room with no properties has neither feature.
            Assert.True(new Room(("CheckOut", 1), ("AllowTasks", "1")).CheckoutEnabled());
            Assert.True(new Room(("CheckOut", 1), ("AllowTasks", "1")).TasksEnabled());
            Assert.False(new Room(("CheckOut", "0")).CheckoutEnabled());
            Assert.False(new Room().TasksEnabled());
        }

        [Fact]
        public void StoredEnumValuesAreReadOrFallBackToTheDefault()
        {
            // An int is expected to map to the enum member with that value, while an unparsable
            // string and null both fall back to the enum's default.
            Assert.Equal(DownloadSaveToLocation.Temp, 2.EnumFromObject<DownloadSaveToLocation>());
            Assert.Equal(default(ProxyMode), "nonsense".EnumFromObject<ProxyMode>());
            Assert.Equal(default(ProxyMode), ((object)null).EnumFromObject<ProxyMode>());
        }

        [Fact]
        public void ContentStreamReportsProgressOfTheTransfer()
        {
            var id = Guid.NewGuid();
            var reports = new List<ProgressChangedEventArgs>();
            var target = new MemoryStream();

            // Reading 1000 zero bytes in 256-byte chunks gives cumulative totals of 256, 512, 768
            // and 1000 bytes. The asserted percentages 25, 51, 76 and 100 show that these are
            // truncated rather than rounded.
            using (var stream = new ContentStream(new MemoryStream(new byte[1000]), id, 1000))
            {
                // The handler is subscribed before the first read so that every report is
                // captured.
                stream.ProgressHandler += (s, e) => reports.Add(e);
                var buffer = new byte[256];
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    target.Write(buffer, 0, read);
                }
            }

            Assert.Equal(1000, target.Length);
            Assert.Equal(new[] { 25, 51, 76, 100 }, reports.Select(r => r.ProgressPercentage));
            // Each report carries the transfer id given to the constructor as its user state.
            Assert.All(reports, r => Assert.Equal(id, r.UserState));
        }

        private class Room : IDataroom
        {
            /// <summary>
            /// Each tuple becomes a KeyValuePair in the given order, and duplicate keys are kept as
            /// given.
            /// </summary>
            public Room(params (string Key, object Value)[] properties)
            {
                Properties = properties.Select(p => new KeyValuePair<string, object>(p.Key, p.Value)).ToList();
            }

            public int ID => 1;
            public IEnumerable<KeyValuePair<string, object>> Properties { get; }
        }
    }
}
