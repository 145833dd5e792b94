/*
 * Runs a save of an Office document as a queued operation. It reads the document, the save options
 * and the save-location setting from Parameters, and picks the target server, item and parent
 * folder. It then writes the document locally and to a temporary file through the save helper, and
 * hands that temp file to the uploader. The operation is marked Complete and Succeeded only in the
 * uploader's completion callback, and an exception inside Run marks it Failed. Before the upload,
 * if the server copy is auto-versioned and is Frozen or still its original version, a new version
 * is created.
 */
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Common.Service.FileTransfer.Transfers;
using Evdavex.Client.Common.Service.Operations.Enums;
using Evdavex.Client.Common.Setting;
using Evdavex.Common;
using Evdavex.Globalization;
using System;
using System.IO;
using Evdavex.Client.Common.Service.FileTransfer.Handlers;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Common;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Wrappers;


namespace Evdavex.Client.Office.Core.Service.Operations
{
    /// <summary>
    /// Implementation of  SaveOperation
    /// </summary>
    public class SaveOperation : OperationBase
    {
        #region Private fields

        /// <summary>
        /// Receives the outcome of the save: UploadFailed when no server can be chosen, and
        /// CompleteUpload from the upload completion callback.
        /// </summary>
        private readonly IUploadHandler _uploadHandler;
        private readonly IUploader _uploader;
        private readonly ISettingsService _settingsService;
        /// <summary>
        /// Performs the local save, which may change the file name, and the temporary-file save
        /// whose output is the file that gets uploaded.
        /// </summary>
        private readonly ISaveDocumentHelper _saveDocumentHelper;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="SaveOperation"/> class.
        /// </summary>
        /// <param name="translationService">The translation service.</param>
        /// <param name="settingsService">The settings service.</param>
        /// <param name="loggingService">The logging service.</param>
        /// <param name="uploader">The uploader.</param>
        /// <param name="saveDocumentHelper">The open document helper.</param>
        /// <param name="uploadHandler">The handler triggered after the upload has finished.</param>
        public SaveOperation(ITranslationService translationService, ISettingsService settingsService, ILoggingService loggingService, IUploader uploader, ISaveDocumentHelper saveDocumentHelper, IUploadHandler uploadHandler)
            : base(OperationAction.Save, loggingService, translationService)
        {
            _settingsService = settingsService;
            _uploader = uploader;
            _saveDocumentHelper = saveDocumentHelper;
            _uploadHandler = uploadHandler;
        }

        /// <summary>
        /// Status keeps whatever the caller set until the upload calls back; under OperationManager
        /// that is Running, so an upload that never completes is removed by the manager's 30-second
        /// timeout and is never marked here.
        /// </summary>
        public override void Run()
        {
            try
            {
                _loggingService.Log(LoggingLevel.Info, "SaveOperation.Run()");

                // Set up the parameters
                var doc = (IOfficeWrappedObject)Parameters[0];
                // Parameters must hold exactly these types at positions 0 to 2; a wrong type or a
                // missing entry throws inside the try, and the operation is marked Failed.
                var saveOptions = (SaveOptions)Parameters[1];
                var saveLocationSetting = (DownloadSaveToLocation)Parameters[2];

                DesignTime.ApplicationHelperService.ShowProgressStatus(doc, _translationService.Translate("MsgText_SavingDocument"));

                //
                // SaveToDataroom save
                //
                _loggingService.Log(LoggingLevel.Verbose,
                    string.Format("SaveToDataroom() Name [ {0} ] saveAs [ {1} ] SendAfterSave [ {2} ]",
                        StringUtil.SanitizeFilename(saveOptions.Name), saveOptions.SaveAs,
                        saveOptions.SendAfterSave));

                var name = saveOptions.Name;
                // -1 means no target. For a local-drive save itemId stays -1, so the upload gets
                // no existing item. When the document is stored back to its own server, parentId
                // stays -1.
                int itemId = -1;
                int parentId = -1;
                Common.Service.IServer server = null;
                if (saveOptions.SaveAs != SaveAs.LocalDrive)
                {
                    // We should get the name from the path here as it can have changed during the save process
                    name = Path.GetFileName(_saveDocumentHelper.SaveLocally(doc, saveLocationSetting, saveOptions.Name, saveOptions.ForceSaveDialog || doc.IsReadOnly, false));

                    // Reuse the document's own server only when it is already bound to an item and
                    // the options ask for the stored location. For example, ItemID 42 with
                    // SaveToStoredLocation true keeps doc.Server and leaves parentId at -1. In any
                    // other case the tag's server and folder are written onto the document.
                    if (doc.Server != null && doc.ItemID != -1 && saveOptions.SaveToStoredLocation)
                    {
                        _loggingService.Log(LoggingLevel.Verbose, string.Format("GetSaveTo(): Document has props using server [ {0} ] Storing to ItemID [ {1} ]", doc.Server.URL, doc.ItemID));

                        server = doc.Server;
                    }
                    else
                    {
                        doc.Server = saveOptions.Tag.Server;
                        doc.FolderId = saveOptions.Tag.TreeItem.ID;

                        parentId = saveOptions.Tag.ObjectID;
                        server = saveOptions.Tag.Server;                        
                    }
                    // Read after the branch, so a document just bound to the tag's server still
                    // passes its current ItemID, which may be -1.
                    itemId = doc.ItemID;
                }
                else
                {
                    parentId = saveOptions.Tag.ObjectID;
                    server = saveOptions.Tag.Server;    
                }
                // Either branch can leave server null when doc.Server or Tag.Server is unset; the
                // upload handler is told, and Run returns without changing Status.
                if (server == null)
                {
                    _uploadHandler.UploadFailed(doc);
                    return;
                }

                _loggingService.Log(LoggingLevel.Info, string.Format("SaveOperation.SaveToDataroom( ): Using server [ {0} ] Storing to folderID [ {1} ]", server.URL, parentId));

                // Only saves to a server are saved in place and version-checked; a local-drive
                // save goes straight to the temp file.
                if (saveOptions.SaveAs != SaveAs.LocalDrive)
                {
                    if (!doc.IsSaved)
                    {
                        doc.Save();
                    }
                    //This function is called after the procedure to move the temp file to the path
                    //it is better to do it after the move of the files
                    DoUpdateVersionIfNecessary(doc);
                }
                // Recorded on the document for every save target, before the temp copy is written.
                doc.ObjectSaveAs = saveOptions.SaveAs;

                // Save temp file (extra cleaning operations are performed e.g. removal of macros)
                string tempFileName = _saveDocumentHelper.SaveTempFile(doc, saveOptions.SaveAs);

                // The upload reports progress to the status display through the first callback;
                // the second callback is the only place this operation is marked Complete and
                // Succeeded.
                _uploader.UploadFile(_settingsService, tempFileName, name, server, itemId, parentId, false,
                    (s, e) => DesignTime.ApplicationHelperService.UpdateProgressStatus(doc, e.ProgressPercentage), (s, e) =>
                    {
                        _uploadHandler.CompleteUpload(doc, e);
                        Status = OperationStatus.Complete;
                        Succeeded = true;
                    });
            }
            catch (Exception ex)
            {
                _loggingService.Log(LoggingLevel.Error, "Error on save: " + ex.Message);
                // Only the exception message is logged, and Succeeded is left as it was.
                Status = OperationStatus.Failed;
            }
        }


        /// <summary>
        /// Relies on doc.Server and doc.ItemID as Run has already set them. A failed item lookup is
        /// passed over silently; only a failed version creation is reported through
        /// ProcessErrorMessage.
        /// </summary>
        private void DoUpdateVersionIfNecessary(IOfficeWrappedObject doc)
        {
            var result = doc.Server.GetItemNoCache(doc.ItemID);
            if (result.Result == RequestResultCode.Success)
            {
                var docTemp = (SydaRel.EvdavexServices.Document)result.Data;
                // IsAutoVersioned is nullable, and null counts as not auto-versioned.
                if (docTemp.IsAutoVersioned != null && docTemp.IsAutoVersioned.Value)
                {
                    // Only Frozen or OriginalVersion triggers a new version; any other version
                    // status leaves the item's versions unchanged.
                    if (docTemp.VersionStatus == SydaRel.EvdavexServices.VersionStatus.Frozen || docTemp.VersionStatus == SydaRel.EvdavexServices.VersionStatus.OriginalVersion)
                    {
                        var resultCreateVersion = doc.Server.CreateNewItemVersion(doc.ItemID);
                        if (resultCreateVersion.Result != RequestResultCode.Success)
                        {
                            ProcessErrorMessage(doc, resultCreateVersion.Error.Message, "An error on save on create new item version: " + resultCreateVersion.Error.Message);
                        }
                    }
                }
            }
        }
    }
}
