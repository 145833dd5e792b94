/*
 * Records a dataroom visited on a server together with two flags for features the server lacks,
 * and converts it to and from an XML element. Its storage Id is the dataroom id as text, and
 * equality and hashing use the server URL plus dataroom id, so two records for the same dataroom
 * on the same server compare equal whatever their feature flags. The XML constructor and ToXML use
 * the same element names, so a node written by ToXML can be read back.
 */
using System;
using System.Xml;
using Evdavex.Client.Common.Constants;
using Evdavex.Client.Common.Controls;
using Evdavex.Client.Tools.Helpers;
using Evdavex.DataStorage;

namespace Evdavex.Client.Common.DataContainer
{
    public class VisitedDataroom : IVisitedDataroom, IStorageObject
    {
        #region Constructors
        public VisitedDataroom()
        {

        }

        public VisitedDataroom(XmlNode xmlNode)
        {
            // Each child element is optional; a missing System or DataroomID leaves that property
            // at its default (null or 0), and a non-numeric DataroomID makes Convert.ToInt32
            // throw.
            XmlNode serverUrlNode = xmlNode.SelectSingleNode("System");
            if (serverUrlNode != null)
            {
                this.ServerURL = serverUrlNode.InnerText;
            }
            XmlNode dataroomNode = xmlNode.SelectSingleNode("DataroomID");
            if (dataroomNode != null)
            {
                this.DataroomID = Convert.ToInt32(dataroomNode.InnerText);
            }

            // Accepts either spelling of the element, preferring TaskFeatureNotSupported when both
            // exist.
            XmlNode taskNotSupportedNode = xmlNode.SelectSingleNode("TaskFeatureNotSupported") ?? xmlNode.SelectSingleNode("TaskFeaturedNotSupported");
            if (taskNotSupportedNode != null)
            {
                // The comparison is exact and case-sensitive against "True", the text ToXML writes
                // via bool.ToString; "true" or "1" read as false.
                this.TaskFeatureNotSupported = taskNotSupportedNode.InnerText == bool.TrueString;
            }
            else
            {
                this.TaskFeatureNotSupported = false;
            }


            XmlNode calenderEventsNotSupportedNode = xmlNode.SelectSingleNode("CalenderEventsFeatureNotSupported");
            if (calenderEventsNotSupportedNode != null)
            {
                this.CalenderEventsFeatureNotSupported = calenderEventsNotSupportedNode.InnerText == bool.TrueString;
            }
            else
            {
                this.CalenderEventsFeatureNotSupported = false;
            }
        }

        public VisitedDataroom(string serverURL, int dataroomID, bool taskFeatureNotSupported, bool calendarEventsFeatureNotSupported)
        {
            this.ServerURL = serverURL;
            this.DataroomID = dataroomID;
            this.TaskFeatureNotSupported = taskFeatureNotSupported;
            this.CalenderEventsFeatureNotSupported = calendarEventsFeatureNotSupported;
        }

        public VisitedDataroom(string serverURL, int dataroomID)
        {
            this.ServerURL = serverURL;
            this.DataroomID = dataroomID;
            this.CalenderEventsFeatureNotSupported = false;
            this.TaskFeatureNotSupported = false;
        }
        #endregion

        #region IStorageObject
        string IStorageObject.Id
        {
            get
            {
                // Example: DataroomID 42 becomes "42"; the setter parses it back with int.Parse,
                // which throws on non-numeric text.
                return this.DataroomID.ToString(Storage.StorageCultureInfo);
            }
            set
            {
                this.DataroomID = int.Parse(value);
            }
        }
        #endregion

        #region IVisitedDataroom Properties
        public int DataroomID
        {
            get;
            private set;
        }

        public string ServerURL
        {
            get;
            private set;
        }

        public bool TaskFeatureNotSupported
        {
            get;
            set;
        }

        public bool CalenderEventsFeatureNotSupported
        {
            get;
            set;
        }
        #endregion

        #region Public Methods
        public override bool Equals(object @object)
        {
            // Any object that is not a VisitedDataroom, including null, is unequal; the feature
            // flags play no part in the comparison.
            if (@object is VisitedDataroom)
            {
                return this.Equals((VisitedDataroom)@object);
            }
            else
            {
                return false;
            }
        }

        public bool Equals(VisitedDataroom visitedDataroom)
        {
            if (visitedDataroom == null)
            {
                return false;
            }
            else
            {
                return visitedDataroom.ServerURL == this.ServerURL && visitedDataroom.DataroomID == this.DataroomID;
            }
        }

        public override int GetHashCode()
        {
            // Sums the two hashes, matching the fields that Equals compares.
            return 0 +
                this.ServerURL.GetHashCode() +
                this.DataroomID.GetHashCode();
        }

        public XmlNode ToXML()
        {
            var configurationXML = "<VisitedDataroom>\n";

            configurationXML += "\t<System>" + StringUtil.EncodeXML(this.ServerURL) + "</System>\n";
            configurationXML += "\t<DataroomID>" + this.DataroomID + "</DataroomID>\n";
            configurationXML += "\t<TaskFeatureNotSupported>" + this.TaskFeatureNotSupported.ToString() + "</TaskFeatureNotSupported>\n";
            configurationXML += "\t<CalenderEventsFeatureNotSupported>" + this.CalenderEventsFeatureNotSupported.ToString() + "</CalenderEventsFeatureNotSupported>\n";

            configurationXML += "</VisitedDataroom>\n";
            // The returned element belongs to this new XmlDocument, so a caller must import it
            // before appending it to another document.
            var tmp = new XmlDocument();
            tmp.LoadXml(configurationXML);
            return tmp.DocumentElement;
        }
        #endregion
    }
}
