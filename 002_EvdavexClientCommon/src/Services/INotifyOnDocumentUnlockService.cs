using Evdavex.Client.Common.Office;
using System;

namespace Evdavex.Client.Common.Services
{
    /// <summary>
    /// A service able to notify when a document was unlocked in its dataroom
    /// </summary>
    public interface INotifyOnDocumentUnlockService
    {
        /// <summary>
        /// runMethodWhenUnlocked is the callback to run once the document is unlocked in its
        /// dataroom.
        /// </summary>
        void Start(IOfficeWrappedObject document, Action runMethodWhenUnlocked);
    }
}
