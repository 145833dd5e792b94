/*
 * One task pane that hosts a WinForms UserControl, with dock position, size, visibility and change
 * events. IsDisposed lets callers check whether Dispose has already run before they use the pane.
 */
using Evdavex.Client.Common.Enums;
using System;
using System.Windows.Forms;

namespace Evdavex.Client.Common.Services
{
  public interface ICustomTaskPane : IDisposable
  {
    UserControl Control { get; }

    AddInPaneType AddInPaneType { get; }

    DockPosition DockPosition { get; set; }

    DockPositionRestrict DockPositionRestrict { get; set; }

    int Height { get; set; }

    string Title { get; }

    bool Visible { get; set; }

    int Width { get; set; }

    object Window { get; }

		event EventHandler DockPositionChanged;

		event EventHandler VisibleChanged;

    bool IsDisposed { get; }
  }
}
