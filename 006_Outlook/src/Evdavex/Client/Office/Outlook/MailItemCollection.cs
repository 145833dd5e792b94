/*
 * Gathers Outlook mail items so they can be sent together later. SendAll walks them in the order
 * they were added, strips the add-in's custom properties from each, and then sends it.
 */
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;
using Evdavex.Client.Office.Core.Util;

namespace Evdavex.Client.Office.Outlook
{
    public class MailItemCollection
    {
        private readonly List<MailItem> _items = new List<MailItem>();

        public int Count
        {
            get
            {
                return _items.Count;
            }
        }

        public void Add(MailItem mailItem)
        {
            _items.Add(mailItem);
        }

        public void SendAll()
        {
            foreach (MailItem item in _items)
            {
                // Properties are removed before Send so that the sent message no longer carries
                // them.
                ItemHelper.RemoveAllEvdavexProperties(item);
                item.Send();
            }
        }
    }
}
