/*
 * Emails either a wrapped Office document or the log files; the flag chooses whether the log
 * message is sent without being displayed.
 */
using Evdavex.Client.Common.Office;

namespace Evdavex.Client.Common.Services
{
    public interface IEmailService
    {
        void SendOfficeWrappedObjectViaEmail(IOfficeWrappedObject wrapped);

        void SendLogFilesViaEmail(bool sendWithoutDisplayEmail);        
    }
}
