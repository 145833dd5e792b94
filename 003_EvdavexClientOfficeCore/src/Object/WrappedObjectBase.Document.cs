namespace Evdavex.Client.Office.Core.Object
{
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Services;
    using Evdavex.Client.Office.Core.Controls.TaskPane;
    using Evdavex.Client.Office.Core.DependencyInjection;

    /// <summary>
    /// The document-specific half of the wrapped Office object: each add-in's wrapper
    /// (workbook, document, presentation) supplies these members.
    /// </summary>
    public abstract partial class WrappedObjectBase
    {
        public abstract string FullName { get; }

        public abstract bool IsReadOnly { get; }

        public abstract void Close();

        public abstract void Save();

        public abstract void SaveAs(string filename);

        public abstract void SaveAsPdf(string filename);

        public abstract void SaveCopyAs(string filename);

        /// <summary>
        /// Background work of the server item fetch; the wrappers that compare with the server
        /// (the workbook) supply it.
        /// </summary>
        protected virtual void GetItemWorkerDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

        protected virtual void GetItemWorkerRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// A text that changes with the document's state; empty unless the wrapper supplies one.
        /// </summary>
        protected new virtual string GetHashCode() => string.Empty;

        /// <summary>
        /// Opens the create-task pane for this document, as the ribbon's task button does.
        /// </summary>
        public virtual void CreateDocumentTask()
        {
            if (ItemID <= 0 || Server == null)
            {
                return;
            }

            var pane = DependencyContainer.Instance.GetInstance<IAddInService>().ShowTaskPane(OwnerWindow.Handle.ToInt32(), null, AddInPaneType.CreateTask)?.Control as CreateTaskPaneControl;
            if (pane != null)
            {
                pane.SetUp(Server, ItemID);
                pane.SetLinkedDocument(Name);
            }
        }
    }
}
