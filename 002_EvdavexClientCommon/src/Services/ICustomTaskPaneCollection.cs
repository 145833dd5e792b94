/*
 * An enumerable set of task panes. Add creates a pane for a control and pane type, with window
 * defaulting to null, and Get finds a pane by its type.
 */
using Evdavex.Client.Common.Enums;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Evdavex.Client.Common.Services
{
  public interface ICustomTaskPaneCollection : IEnumerable<ICustomTaskPane>
  {
    ICustomTaskPane Add(UserControl control, AddInPaneType addInPaneType, string title, bool dockPositionBottom, object window = null);
    
    ICustomTaskPane Get(AddInPaneType paneType);
    
    void Remove(ICustomTaskPane customTaskPane);
  }
}
