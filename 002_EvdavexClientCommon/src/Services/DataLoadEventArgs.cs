using System;
using System.Windows.Forms;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.ServerOperations.Services;

namespace Evdavex.Client.Common.Services
{
    /// <summary>
    /// Carries a loaded value, or the server fault that stopped the load, from a background
    /// worker or an event source to its handler, together with the browser context it belongs to
    /// (server, item tag, list or tree entry, dataroom) and any extra value the worker hands back.
    /// </summary>
    public class DataLoadEventArgs<T> : EventArgs
    {
        public T Data { get; set; }

        public IServerException Exception { get; set; }

        public object ExtraData { get; set; }

        public IItemTag ItemTag { get; set; }

        public ListViewItem ListViewItem { get; set; }

        public TreeNode TreeNode { get; set; }

        public SydaRel.EvdavexServices.BLItem BLItem { get; set; }

        public SydaRel.EvdavexServices.Dataroom Dataroom { get; set; }

        public IServer Server { get; set; }
    }

    /// <summary>The same event data under the name the server dialog's connection test uses.</summary>
    public class DataLoadEventArgsBase<T> : DataLoadEventArgs<T>
    {
    }
}
