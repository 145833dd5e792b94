using System;
using Evdavex.Client.Common.Service;

namespace Evdavex.Client.Common.Services
{
    /// <summary>
    /// A document version chosen for opening, with the server it lives on.
    /// </summary>
    public class DocumentVersionEventArgs : EventArgs
    {
        public IServer Server { get; set; }

        public SydaRel.EvdavexServices.Document Document { get; set; }
    }
}
