/*
 * Compares a wrapped Office document with its server copy to tell whether a newer version exists
 * there.
 */
using Evdavex.Client.Common.Office;

namespace Evdavex.Client.Common.Services
{
    public interface IDocumentVersionService
    {
        bool IsServerVersionNewer(IOfficeWrappedObject document);

        bool CheckForNewVersion(IOfficeWrappedObject document);
    }
}
