/*
 * A serializable list of ReferencedItem entries stored on a mail. It starts empty, and
 * AddReferencedItem appends without checking for duplicates.
 */
namespace Evdavex.Client.Office.Outlook.BL
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class ReferencedItemCollection
    {
        public ReferencedItemCollection()
        {
            this.ReferencedItems = new List<ReferencedItem>();
        }

        public List<ReferencedItem> ReferencedItems { get; set; }

        public void AddReferencedItem(ReferencedItem referencedItem)
        {
            this.ReferencedItems.Add(referencedItem);
        }
    }
}
