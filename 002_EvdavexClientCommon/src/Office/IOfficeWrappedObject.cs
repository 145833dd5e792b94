/*
 * Wraps an open Office document that is tied to a server item. It carries the dataroom, folder,
 * item id and version that link the document to the server, flags for how it was opened and saved,
 * and its check-out state. The save, save-as, PDF and copy methods take a target file name.
 * SetProperty writes a document property and RemoveEvdavexProperties removes them, while Close and
 * Delete end the document's use.
 */
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Service;
using System;
using System.Windows.Forms;

namespace Evdavex.Client.Common.Office
{
    public interface IOfficeWrappedObject
    {
        bool AddInOpen { get; set; }
        bool AddInSave { get; set; }
        bool DeleteOnClose { get; set; }
        int CounterSaveOperationWhileCheckOut { get; set; }
        int DataroomId { get; set; }
        IDataroom Dataroom { get; }
        int ItemID { get; set; }
        IServer Server { get; set; }
        int FolderId { get; set; }
        string Name { get; }
        int Version { get; set; }
        SaveAs ObjectSaveAs { get; set; }
        bool UseWithAddin { get; }
        bool OpenedWithWebDav { get; }
        /// <summary>
        /// Nullable, so null is a third state besides true and false, and callers must handle it
        /// before branching.
        /// </summary>
        bool? IsCheckedOut { get; set; }
        string FullName { get; }
        DateTime LastSaveTime { get; set; }
        bool IsReadOnly { get; }
        IWin32Window OwnerWindow { get; set; }
        bool ChangesDetectionEnabled { get; set; }
        void CreateDocumentTask();
        void Save();
        void Delete();
        bool IsSaved { get; set; }
        bool CanSaveLocally();
        void SaveAs(string filename);
        void SaveAsPdf(string filename);
        void SaveCopyAs(string filename);
        void SetProperty(string name, string value);
        void RemoveEvdavexProperties();
        void Close();
        void MarkAsMailAttachment();
    }
}
