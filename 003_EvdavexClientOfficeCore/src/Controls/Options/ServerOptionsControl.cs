/*
 * Holds the control's state: application info passed on when a server is removed, handlers called
 * with Added, Edited or Removed after server changes, and a flag that makes Load open the
 * add-server dialog.
 */
namespace Evdavex.Client.Office.Core.Controls.Options
{
    using System;
    using System.Windows.Forms;

    using Evdavex.Client.Common;
    using Evdavex.Client.Common.Controls;
    using Evdavex.Client.Common.DataContainer;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Office.Core.DataContainer;

    public partial class ServerOptionsControl : UserControl, ISupportLocalization
    {
        private readonly IApplicationInfo Application;

        private Action<object, ServerUpdateType> serversUpdated;

        public event Action<object, ServerUpdateType> ServersUpdated
        {
            // Combine with a null field yields the handler alone, so the first subscriber needs no
            // special case.
            add => this.serversUpdated = (Action<object, ServerUpdateType>)Delegate.Combine(this.serversUpdated, value);

            remove => this.serversUpdated = (Action<object, ServerUpdateType>)Delegate.Remove(this.serversUpdated, value);
        }

        /// <summary>
        /// Only read in Load, so it must be set before the control loads.
        /// </summary>
        private bool showAddServerDialog;

        public bool ShowAddServerDialog
        {
            get => this.showAddServerDialog;
            set => this.showAddServerDialog = value;
        }
        
    }
}
