using System.Collections.Generic;
using System.Linq;
using System.Text;
using Evdavex.Client.Office.Core.EvdavexProtocol.Enums;

namespace Evdavex.Client.Office.Core.EvdavexProtocol
{
    /// <summary>ProtocolAction stores all params and permissions for a certain action within the URL.
    /// </summary>
    public class ProtocolAction
    {
        #region Constructors

        /// <summary>Constructor of the ProtocolAction class
        /// </summary>
        public ProtocolAction(ActionType actionType)
        {
            Type = actionType;
        }
        #endregion Constructors

        #region Properties

        /// <summary>Permission requested by the call
        /// </summary>
        public PermissionRequestType? PermissionsRequested { get; set; }

        /// <summary>Sender of the request
        /// </summary>
        public string Sender { get; set; }

        /// <summary>Server to be accessed
        /// </summary>
        public string ServerUrl { get; set; }

        /// <summary>Type of action to be performed
        /// </summary>
        public ActionType Type { get; private set; }

        /// <summary>Interacting user
        /// </summary>
        public int? UserId { get; set; }
        /// <summary>ItemId of the Inbox whose items are supposed to be presented
        /// </summary>
        public int? ItemId { get; set; }
 
        #endregion Properties

        #region Methods

        /// <summary>This method serializes the ProtocolAction into a string conforming to the Evdavex protocol
        /// </summary>
        public override string ToString()
        {
            // Only the values that are set get added. Values are written raw, without URL
            // encoding, so a '&' or '=' inside ServerUrl or Sender breaks the pairs.
            var dictionaryArgs = new Dictionary<string, object>();
            if (UserId.HasValue)
            {
                dictionaryArgs.Add("UserId", UserId.Value);
            }
            if (ItemId.HasValue)
            {
                dictionaryArgs.Add("ItemId", ItemId.Value);
            }
            if (!string.IsNullOrEmpty(ServerUrl))
            {
                dictionaryArgs.Add("ServerUrl", ServerUrl);
            }
            if (!string.IsNullOrEmpty(Sender))
            {
                dictionaryArgs.Add("Sender", Sender);
            }
            if (PermissionsRequested.HasValue)
            {
                // The permission is written as its numeric enum value.
                dictionaryArgs.Add("PermissionsRequested", (int)PermissionsRequested.Value);
            }

            StringBuilder urlCommand = new StringBuilder();

            urlCommand.Append("evdavex:");
            // For example UserId 5 and ItemId 7 give "evdavex:UserId=5&ItemId=7". With no values
            // set, the result is only "evdavex:".
            urlCommand.Append(string.Join("&", dictionaryArgs.Select(m => m.Key + "=" + m.Value)));

            return urlCommand.ToString();
        }
        #endregion Methods
    }
}
