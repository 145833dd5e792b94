/*
 * Runs the settings store end to end against a real SQLite file in a fresh temporary folder. A
 * test opens a StorageService, writes models, disposes it, and then opens a second store on the
 * same file to check what was kept on disk. Converter turns the stored model shapes into XML
 * elements and back. Base64Encryption keeps stored text reversible, so a test can read the raw row
 * and decode it. xUnit builds a new class instance for each test, so each test gets its own
 * folder, and Dispose removes that folder recursively.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.DataStorage;
using Evdavex.Client.Common.DataStorage.ValueConverter;
using Evdavex.Client.Tools.Encryption;
using Evdavex.DataStorage;
using Xunit;

namespace Evdavex.Tests.Common
{
    /// <summary>
    /// The settings store as the settings provider drives it: StorageService over StorageServiceRaw
    /// (a SQLite file). The XML converter and the encryption are handed in by the program; the
    /// test gives small ones of its own.
    /// </summary>
    public class StorageServiceTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so every test instance gets a
        /// distinct folder and file.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "evdavex-storage-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Recomputed on each access but always the same path for one instance, so every store
        /// opened by Open in a test shares one database.
        /// </summary>
        private string File => Path.Combine(folder, "settings.sqlite");

        public StorageServiceTests() => Directory.CreateDirectory(folder);

        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>
        /// Each call builds a new raw store on the same file. The using blocks in the tests dispose
        /// one store before the next is opened.
        /// </summary>
        private StorageService Open() => new StorageService(new StorageServiceRaw(File), new Converter(), new Base64Encryption());

        [Fact]
        public void SettingsAndKnownServersSurviveAReopen()
        {
            using (var storage = Open())
            {
                // Before anything is saved, opening by key yields null rather than throwing.
                Assert.Null(storage.Open<SettingKeyValuePair>("LoggingLevel"));

                storage.Save(new SettingKeyValuePair { Key = "LoggingLevel", Value = "Info" });
                var pair = storage.Open<SettingKeyValuePair>("LoggingLevel");
                pair.Value = "Verbose";
                storage.Save(pair);

                storage.Save(new KnownServer { UrlWithProtocol = "https://one.example" });
                storage.Save(new KnownServer { UrlWithProtocol = "https://two.example" });
            }

            // A second store on the same file, so everything checked below has to come from disk.
            using (var storage = Open())
            {
                Assert.Equal("Verbose", storage.Open<SettingKeyValuePair>("LoggingLevel").Value);
                // Open without a key lists every stored object of that type.
                Assert.Single(storage.Open<SettingKeyValuePair>());

                var servers = storage.Open<KnownServer>().ToList();
                Assert.Equal(new[] { "https://one.example", "https://two.example" }, servers.Select(s => s.UrlWithProtocol).OrderBy(s => s));

                storage.Delete(servers.First(s => s.UrlWithProtocol == "https://one.example"));
                Assert.Equal("https://two.example", storage.Open<KnownServer>().Single().UrlWithProtocol);
            }
        }

        [Fact]
        public void ValuesAreStoredThroughTheEncryptionService()
        {
            using (var storage = Open())
            {
                storage.Save(new SettingKeyValuePair { Key = "WebProxyAddress", Value = "proxy.example" });
            }

            // Bypasses StorageService and reads the dictionary directly, with the model's type
            // name as the second key part.
            using (IStorageDictionaryService raw = new StorageServiceRaw(File))
            {
                var stored = raw.Open("WebProxyAddress", nameof(SettingKeyValuePair)).Values.Single();
                Assert.DoesNotContain("proxy.example", stored);
                // Base64 of "proxy.example" does not contain the plain text, but decoding the
                // stored value gives it back. This shows the value went through Encrypt on the way
                // in.
                Assert.Contains("proxy.example", Encoding.UTF8.GetString(Convert.FromBase64String(stored)));
            }
        }

        [Fact]
        public void AModelWithoutIdIsStoredOnceAndUpdatedInPlace()
        {
            using (var storage = Open())
            {
                // Like the protect-message dataroom: the model never sets an id itself.
                var entry = new NoIdServer { UrlWithProtocol = "https://first.example" };
                storage.Save(entry);

                var stored = storage.Open<NoIdServer>().Single();
                Assert.False(string.IsNullOrEmpty(stored.Id));
                stored.UrlWithProtocol = "https://second.example";
                storage.Save(stored);

                Assert.Equal("https://second.example", storage.Open<NoIdServer>().Single().UrlWithProtocol);
            }
        }

        /// <summary>
        /// Public so the converter's fallback branch can build it for any requested type other than
        /// the two known ones.
        /// </summary>
        public class NoIdServer : IKnownServer, IStorageObject
        {
            public string Id { get; set; }
            public string UrlWithProtocol { get; set; }
        }

        /// <summary>
        /// The string overloads only encode UTF-8 as Base64 and decode it back. The byte overloads
        /// return their input unchanged, and the scope argument is ignored.
        /// </summary>
        private class Base64Encryption : IEncryptionServiceSimple
        {
            public string Encrypt(string value, IEncryptionScopeSimple scope = null) => Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
            public string Decrypt(string value, IEncryptionScopeSimple scope = null) => Encoding.UTF8.GetString(Convert.FromBase64String(value));
            public byte[] Encrypt(byte[] value, IEncryptionScopeSimple scope = null) => value;
            public byte[] Decrypt(byte[] value, IEncryptionScopeSimple scope = null) => value;
            public void Dispose() { }
        }

        /// <summary>Converter for the two stored shapes these tests use.</summary>
        private class Converter : IXElementConverter
        {
            /// <summary>
            /// Settings pairs become a Config element with Key and Value attributes. Any other
            /// object is cast to IKnownServer, and its URL goes into Value. Passing a type that is
            /// neither throws InvalidCastException.
            /// </summary>
            public XElement ToXElementGeneric<T>(T obj) where T : class, IStorageObject
            {
                if (obj is ISettingKeyValuePair pair) return new XElement("Config", new XAttribute("Key", pair.Key), new XAttribute("Value", pair.Value));
                return new XElement("KnownServer", new XAttribute("Value", ((IKnownServer)obj).UrlWithProtocol));
            }

            public T FromXElementGeneric<T>(XElement xml, string ns, string id) where T : class, IStorageObject
            {
                // The attribute is looked up by name in namespace ns. If it is missing, the
                // explicit string conversion of the null attribute gives null.
                var value = (string)xml.Attribute(XName.Get("Value", ns));
                IStorageObject result;
                if (typeof(T) == typeof(SettingKeyValuePair)) result = new SettingKeyValuePair { Key = (string)xml.Attribute(XName.Get("Key", ns)), Value = value };
                else if (typeof(T) == typeof(KnownServer)) result = new KnownServer { UrlWithProtocol = value };
                else result = new NoIdServer { UrlWithProtocol = value };
                // The id comes from the store's argument, not from the XML. This is why a loaded
                // object can be re-saved or deleted in place.
                result.Id = id;
                return (T)result;
            }

            /// <summary>
            /// Each typed overload throws NotSupportedException, so these tests pass only as long
            /// as the store uses the generic pair above.
            /// </summary>
            public XElement ToXElement(ISettingKeyValuePair obj) => throw new NotSupportedException();
            public bool FromXElement(XElement xml, string ns, out ISettingKeyValuePair obj) => throw new NotSupportedException();
            public XElement ToXElement(IDataroomAssociation obj) => throw new NotSupportedException();
            public bool FromXElement(XElement xml, string ns, out IDataroomAssociation obj) => throw new NotSupportedException();
            public XElement ToXElement(IKnownServer obj) => throw new NotSupportedException();
            public bool FromXElement(XElement xml, string ns, out IKnownServer obj) => throw new NotSupportedException();
            public XElement ToXElement(IRecent obj) => throw new NotSupportedException();
            public bool FromXElement(XElement xml, string ns, out IRecent obj) => throw new NotSupportedException();
            public XElement ToXElement(IProtectMessageDataroom obj) => throw new NotSupportedException();
            public bool FromXElement(XElement xml, string ns, out IProtectMessageDataroom obj) => throw new NotSupportedException();
            public XElement ToXElement(ISentItem obj) => throw new NotSupportedException();
            public bool FromXElement(XElement xml, string ns, out ISentItem obj) => throw new NotSupportedException();
            public XElement ToXElement(IServerConfig obj) => throw new NotSupportedException();
            public bool FromXElement(XElement xml, string ns, out IServerConfig obj) => throw new NotSupportedException();
            public XElement ToXElement(IVisitedDataroom obj) => throw new NotSupportedException();
            public bool FromXElement(XElement xml, string ns, out IVisitedDataroom obj) => throw new NotSupportedException();
        }
    }
}
