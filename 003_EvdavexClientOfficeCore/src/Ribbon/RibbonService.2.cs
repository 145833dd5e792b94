using System.Windows.Forms;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Ribbon.Buttons;

namespace Evdavex.Client.Office.Core.Ribbon
{
    /// <summary>
    /// This is a genereted class.
    /// All activites on the ribbon view (button clicked) are handled in this calls per ribbon
    /// </summary>
    public partial class RibbonService
    {
        /// <summary>
        /// Opens the open from dataroom pane.
        /// </summary>
        /// <param name="officeWrappedObject">The office wrapped object.</param>
        /// <param name="ribbonObject">The ribbon object.</param>
        [MethodTraceLogging]
        private void ShowOpenFromDataroomPane(IOfficeWrappedObject officeWrappedObject, object ribbonObject)
        {
            // All four ribbon handlers ignore the wrapped object and differ only in the pane type
            // passed to ShowAddInPane.
            this.ShowAddInPane(AddInPaneType.OpenFromDataroomPane, ribbonObject);
        }

        /// <summary>
        /// Opens the save to dataroom pane.
        /// </summary>
        /// <param name="officeWrappedObject">The office wrapped object.</param>
        /// <param name="ribbonObject">The ribbon object.</param>
        [MethodTraceLogging]
        private void ShowSaveToDataroomPane(IOfficeWrappedObject officeWrappedObject, object ribbonObject)
        {
            this.ShowAddInPane(AddInPaneType.SaveToDataroomPane, ribbonObject);

        }

        /// <summary>
        /// Shows the properties pane.
        /// </summary>
        /// <param name="officeWrappedObject">The office wrapped object.</param>
        /// <param name="ribbonObject">The ribbon object.</param>
        [MethodTraceLogging]
        private void ShowPropertiesPane(IOfficeWrappedObject officeWrappedObject, object ribbonObject)
        {
            this.ShowAddInPane(AddInPaneType.PropertiesPane, ribbonObject);
        }

        /// <summary>
        /// Shows the task pane.
        /// </summary>
        /// <param name="officeWrappedObject">The office wrapped object.</param>
        /// <param name="ribbonObject">The ribbon object.</param>
        [MethodTraceLogging]
        private void ShowTaskPane(IOfficeWrappedObject officeWrappedObject, object ribbonObject)
        {
            this.ShowAddInPane(AddInPaneType.TaskPane, ribbonObject);
        }
    }
}
