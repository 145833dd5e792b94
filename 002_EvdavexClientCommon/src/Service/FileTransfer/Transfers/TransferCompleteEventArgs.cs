using System;
using Evdavex.Client.Common.ServerOperations.Services;

namespace Evdavex.Client.Common.Service.FileTransfer.Transfers
{
    /// <summary>
    /// Outcome of a finished transfer: the local file, the server item it went to or came from
    /// and its checkout state, or the fault that ended it.
    /// </summary>
    public class TransferCompleteEventArgs : EventArgs
    {
        public Guid ID { get; set; }

        public ITransfer Transfer { get; set; }

        public IServer Server { get; set; }

        public int ItemID { get; set; }

        public int Version { get; set; }

        public string Filename { get; set; }

        public IServerException Exception { get; set; }

        public bool IsCheckedOut { get; set; }

        public int CheckedOutUserID { get; set; }

        public DateTime CheckOutDate { get; set; }
    }
}
