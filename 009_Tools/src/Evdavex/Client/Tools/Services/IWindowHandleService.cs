using System;
using System.Diagnostics;
using Evdavex.Client.Tools.Wrappers;
using System.Windows;
using System.Windows.Forms;

namespace Evdavex.Client.Tools.Services
{
    /// <summary>
    /// The window handle service interface.
    /// </summary>
    public interface IWindowHandleService
    {
        /// <summary>
        /// Gets the handle.
        /// </summary>
        /// <param name="win32Window">The win32 window.</param>
        /// <returns>The handle.</returns>
        IntPtr GetHandle(IWin32Window win32Window);

        /// <summary>
        /// Gets the handle.
        /// </summary>
        /// <param name="dialog">The dialog.</param>
        /// <returns>The handle.</returns>
        IntPtr GetHandle(Form dialog);

        /// <summary>
        /// The get handle.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <returns>The handle.</returns>
        IntPtr GetHandle(Control control);

        /// <summary>
        /// The get handle.
        /// </summary>
        /// <param name="dialog">The dialog.</param>
        /// <returns>The handle.</returns>
        IntPtr GetHandle(Window dialog);

        /// <summary>
        /// The get handle.
        /// </summary>
        /// <param name="process">
        /// The process.
        /// </param>
        /// <returns>
        /// The IntPtr.
        /// </returns>
        IntPtr GetHandle(Process process);
    }
}
