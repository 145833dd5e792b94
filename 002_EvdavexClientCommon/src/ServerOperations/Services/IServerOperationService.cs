/*
 * Dataroom-level server operations: PIN requests, root items, logo and email-encryption
 * properties, send options, mail items and reports. Seven of the nine methods return
 * IServerRequestResult; because this namespace declares its own type of that name, that type wins
 * over the imported Service one, and its Result is a ServerOperationRequestResult. The two
 * dataroom property getters return plain values. The event hands subscribers a string when a
 * mobile number is needed for a server.
 */
using System;
using System.Collections.Generic;
using Evdavex.Client.Common.ServerOperations.Data;
using Evdavex.Client.Common.LocalServices;
using Evdavex.Client.Common.Service;

namespace Evdavex.Client.Common.ServerOperations.Services
{
    public interface IServerOperationService
    {
        event Action<string> MobileNumberForServerNeeded;

        IServerRequestResult<string> RequestPinForDataroom(int dataRoomId);

        IServerRequestResult<bool> GetDataroomRootItems(int dataRoomId);

        string GetDataroomPropertyLogoURL(int dataRoomId);

        bool GetDataroomPropertyEncryptOutgoingEmail(int dataRoomId);

        /// <summary>
        /// itemId is nullable, so implementations must accept a null id.
        /// </summary>
        IServerRequestResult<ISendOptions> GetSendOptionsFromItemId(int? itemId);

        IServerRequestResult<IMailItem> CreateMailItem(string[] recipientsTo, string[] recipientsCc,
            string subject, string body, string comment, int[] itemIDs,
            Evdavex.Client.Common.Enums.SendOptionsLinkType sendLinkType, int dataRoomId, bool setReminder, int reminderDays,
            int expireDays, bool downloadBrainmark, string tempFilenameHtmlStream);

        /// <summary>
        /// Takes the same parameters as CreateMailItem except downloadBrainmark. It returns
        /// recipient links and dataroom details instead of token URL pairs.
        /// </summary>
        IServerRequestResult<IMailItemInformation> GetMailItemInformation(string[] recipientsTo, string[] recipientsCc,
                                                                          string subject, string body, string comment, int[] itemIDs,
                                                                          Evdavex.Client.Common.Enums.SendOptionsLinkType sendLinkType, int dataRoomId, bool setReminder, int reminderDays,
                                                                          int expireDays, string tempFilenameHtmlStream);

        IServerRequestResult<IEnumerable<string>> GetServerReportNames(int dataRoomId);

        IServerRequestResult<IServerReport> GetServerReport(int dataRoomId, string reportName);
    }
}
