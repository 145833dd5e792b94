/*
 * Opens a new mail window without blocking and inserts links for the given item tags through its
 * wrapped inspector, leaving the mail for the user to finish and send.
 */
using Evdavex.Client.Office.Core.Util;
using Microsoft.Office.Interop.Outlook;

namespace Evdavex.Client.Office.Outlook.BL
{
    using Evdavex.Client.Office.Core.Util;
    using Microsoft.Office.Interop.Outlook;

    public static class SendItemHelper
    {
        public static void SendItem(ItemTag[] itemTags)
        {
            MailItem item = Globals.AddIn.Application.CreateItem(OlItemType.olMailItem) as MailItem;
            item.Display(false);
            Globals.AddIn.GetWrappedInspector(item.GetInspector).InsertLink(itemTags, false);
        }
    }
}
