using System;
using Evdavex.Common;

namespace Evdavex.Client.Tools.Forms
{
    /// <summary>
    /// The main dialog class used in Production. Wraps a WinForms Dialog.
    /// </summary>
    public interface IDialog : IDisposable
    {            
        /// <summary>
        /// Prepares modal form and displays them as a modal dialog box with no owner window.
        /// Unmanaged memory, which is used by Windows Forms form, is released.
        /// </summary>
        /// <returns>The UserInteractionResult.</returns>
        UserInteractionResult ShowDialog();
    }
}
