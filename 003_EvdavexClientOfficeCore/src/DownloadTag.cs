/*
 * Copies the download settings out of a SendOptions value when it is constructed. The values are
 * bools, an int and an enum, and the setters are private, so later changes to that SendOptions do
 * not reach this object.
 */
using SydaRel.EvdavexServices;
using Evdavex.Client.Common.DataContainer;

namespace Evdavex.Client.Office.Core
{
    public class DownloadTag : IDownloadTag
    {
        public DownloadTag(SendOptions sendOptions)
        {
            this.DownloadBrainmark = sendOptions.DownloadBrainmark;
            this.DownloadOriginal = sendOptions.DownloadOriginal;
            // The send options' LinkType is stored under the name MinimumLinkSecurity.
            this.MinimumLinkSecurity = sendOptions.LinkType;
            this.ExpireDays = sendOptions.ExpireDays;
        }

        /// <summary>
        /// False only when both DownloadBrainmark and DownloadOriginal are false.
        /// </summary>
        public bool CanDownload
        {
            get
            {
                return (DownloadBrainmark || DownloadOriginal);
            }
        }

        public bool DownloadBrainmark
        {
            get;
            private set;
        }

        public bool DownloadOriginal
        {
            get;
            private set;
        }

        public int ExpireDays
        {
            get;
            private set;
        }

        public SendLinkType MinimumLinkSecurity
        {
            get;
            private set;
        }
    }   
}
