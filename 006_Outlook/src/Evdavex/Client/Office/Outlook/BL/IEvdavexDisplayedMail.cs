using Microsoft.Office.Interop.Outlook;

namespace Evdavex.Client.Office.Outlook.BL
{
    /// <summary>
    /// Rewrites a mail when it is shown (registered in ThisAddIn.SetupDependencyInterceptorHandling).
    /// </summary>
    public interface IEvdavexDisplayedMail
    {
        void Process(MailItem displayedMailItem, bool displayedFromList);
    }
}
