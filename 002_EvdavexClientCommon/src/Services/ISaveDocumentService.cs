/*
 * Covers the check-out, save and check-in lifecycle of wrapped Office documents, including
 * variants that also close the document or discard the check-out.
 */
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Office;

namespace Evdavex.Client.Common.Services
{
    public interface ISaveDocumentService
    {
        void CheckOut(IOfficeWrappedObject document);
        /// <summary>
        /// Both options default to null, so callers can save without choosing options or a target
        /// location.
        /// </summary>
        void Save(IOfficeWrappedObject document, ISaveOptions saveOptions = null, DownloadSaveToLocation? saveToLocation = null);
        void SaveAndCheckIn(IOfficeWrappedObject document, string checkInComment, bool createNewVersion = false);
        void SaveCheckInAndClose(IOfficeWrappedObject document, ISaveOptions saveOptions = null, DownloadSaveToLocation? saveToLocation = null);
        void UndoCheckOutAndClose(IOfficeWrappedObject document);
    }
}
