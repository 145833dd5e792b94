/*
 * Pairs a BLItem with its IDownloadTag; the constructor sets both once, and no member of the class
 * changes them afterwards.
 */
using Evdavex.Client.Common.DataContainer;
using SydaRel.EvdavexServices;

namespace Evdavex.Client.Office.Core.Outlook
{
  public class AssociatedItem
  {
    public AssociatedItem(BLItem item, IDownloadTag downloadTag)
    {
      Item = item;
      DownloadTag = downloadTag;
    }

    public IDownloadTag DownloadTag { get; private set; }
    public BLItem Item { get; private set; }
  }
}
