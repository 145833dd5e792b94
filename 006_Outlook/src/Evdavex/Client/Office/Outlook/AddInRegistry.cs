using Microsoft.Office.Tools.Outlook;

namespace Evdavex.Client.Office.Outlook
{
    /// <summary>
    /// Where the generated start code hands the add-in and its factory on: the rest of the add-in reads
    /// them from Globals.
    /// </summary>
    internal static class AddInRegistry
    {
        internal static ThisAddIn AddIn
        {
            get { return Globals.AddIn; }
            set { Globals.AddIn = value; }
        }

        internal static Factory OfficeFactory
        {
            get { return Globals.Factory; }
            set { Globals.Factory = value; }
        }
    }
}
