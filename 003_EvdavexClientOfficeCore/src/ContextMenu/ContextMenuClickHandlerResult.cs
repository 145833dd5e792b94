/*
 * Immutable outcome of a context menu click handler: whether the action succeeded and, optionally,
 * the server error that caused a failure.
 */
using System;
using System.Xml.Serialization;
using Evdavex.Client.Office.Core.Commands;
using Evdavex.Client.Office.Core.Service;
using Unity;

using Evdavex.Client.Common.ServerOperations.Services;

namespace Evdavex.Client.Office.Core.ContextMenu
{
    public class ContextMenuClickHandlerResult
    {
        public ContextMenuClickHandlerResult(bool result)
        {
            Result = result;
        }

        public ContextMenuClickHandlerResult(bool result, IServerException exception)
            : this(result)
        {
            Exception = exception;
        }

        public bool Result { 
            get; 
            private set; 
        }

        /// <summary>
        /// Stays null when the one-argument constructor is used, for example after a declined
        /// confirmation.
        /// </summary>
        public IServerException Exception
        {
            get;
            private set;
        }
    }
}
