/*
 * A serializable record of one dataroom document referenced by a mail: its server address, name
 * and numeric ID, all fixed at construction.
 */
namespace Evdavex.Client.Office.Outlook.BL
{
    using System;

    [Serializable]
    public class ReferencedItem
    {
        public ReferencedItem(string serverUrl, string name, int itemId)
        {
            ServerUrl = serverUrl;
            ItemID = itemId;
            Name = name;
        }

        public string Name { get; private set; }

        public int ItemID { get; private set; }

        public string ServerUrl { get; private set; }
    }
}
