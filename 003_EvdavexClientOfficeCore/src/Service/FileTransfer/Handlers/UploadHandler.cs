/*
 * Finishes a document upload in the Office client. On a positive server item id it either resets a
 * pending save mode to AsIs, or points the document at the reporting server and schedules a
 * UI-thread step that links the open document to that item and saves it. A new document first has
 * its metadata fetched from the server, bypassing the cache. A non-positive id shows an error to
 * the user instead. The uploaded file is then deleted, and the progress, buttons and interactive
 * state are restored even when a step throws.
 */
namespace Evdavex.Client.Office.Core.Service.FileTransfer.Handlers
{
    using SydaRel.EvdavexServices;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Office;
    using Evdavex.Client.Common.Service;
    using Evdavex.Client.Common.Service.FileTransfer.Handlers;
    using Evdavex.Client.Common.Service.FileTransfer.Transfers;
    using Evdavex.Client.Common.Services;
    using Evdavex.Client.Common.ServerOperations.Enums;
    using Evdavex.Client.Common.Setting;
    using static Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime;
    using Evdavex.Client.Office.Core.Util;
    using Evdavex.Client.Tools.Wrappers;
    using Evdavex.Common;
    using Evdavex.Globalization;
    using System;

    public class UploadHandler : IUploadHandler
    {
        private readonly ILoggingService _logger;
        private readonly IFileService _fileService;
        private readonly ITranslationService _translationService;
        private readonly ISettingsService _settingsService;

        /// <summary>
        /// The four services are stored without null checks; translation is used only for the
        /// fallback error text, and settings only for the embedded-properties switch.
        /// </summary>
        public UploadHandler(ISettingsService settingsService, ITranslationService translationService, ILoggingService loggingService, IFileService fileService)
        {
            this._translationService = translationService;
            this._settingsService = settingsService;
            this._logger = loggingService;
            this._fileService = fileService;
        }

        /// <summary>
		/// Gets called when an upload was successfully done.
		/// Updates the current Document's Item-Id.
		/// </summary>
		/// <param name="document">The wrapper for the uploading document.</param>
		/// <param name="args">The complete event args.</param>
		public void CompleteUpload(IOfficeWrappedObject document, TransferCompleteEventArgs args)
        {
            // Interaction is switched off here and switched back on in the finally block,
            // whichever path runs.
            ApplicationHelperService.SetInteractiveStatus(false);
            bool NewDoc = (document.ItemID < 1 && args.ItemID > 0);
            try
            {
                // On successful upload, update the server connection
                if (args.ItemID > 0)
                {
                    // When the save mode is not AsIs, it is only reset, and the server, item id
                    // and properties stay untouched in this call.
                    if (document.ObjectSaveAs != SaveAs.AsIs)
                    {
                        document.ObjectSaveAs = SaveAs.AsIs;
                    }
                    else
                    {
                        document.Server = args.Server;

                        ApplicationHelperService.InvokeOnUiThread(() =>
                        {
							try
							{
								_logger.Log(LoggingLevel.Info, "Saved document to ItemID [ " + args.ItemID + " ]");

								if (NewDoc)
								{
									// get document's item from the server, bypassing the cache
									IServerRequestResult<BLItem> result = document.Server.GetItemNoCache(args.ItemID, 0);
									// A result other than OK skips the metadata copy silently, and
									// the item id is still set from args below.
									if (result.Result == RequestResultCode.OK)
									{
										Document dItem = result.Data as Document;
										if (dItem == null)
										{
											throw new ArgumentException("Document could not be found in Data property");
										} 
										document.ItemID = dItem.ID;
										document.Version = dItem.Version;
										document.DataroomId = dItem.DataroomID;
										document.FolderId = dItem.ParentID;										
										// True only when the item is checked out by the current
										// server user; false when nobody holds it.
										document.IsCheckedOut = dItem.CheckOutUser != null && dItem.CheckOutUser.ID == document.Server.CurrentUserID;

										//  if embedding document properties is being used...
										if (_settingsService.EmbeddedPropertiesEnabled)
										{
                                            // update document properties...
                                            document.SetProperty("EvdavexID", document.ItemID.ToString());
											document.SetProperty("EvdavexVersion", document.Version.ToString());
											document.SetProperty("EvdavexFolderId", document.FolderId.ToString());
											// EvdavexCheckedOut is written only when someone holds
											// the check-out, so a stale value can remain when
											// nobody does.
											if (dItem.CheckOutUser != null)
												document.SetProperty("EvdavexCheckedOut", (document.IsCheckedOut.HasValue && document.IsCheckedOut.Value && dItem.CheckOutUser.ID==document.Server.CurrentUserID).ToString());
											document.SetProperty("EvdavexDataroomID", dItem.DataroomID.ToString());
										}
									}
								} 
								
								// For a new document this repeats the id taken from the fetched
								// item, because both come from args.ItemID.
								document.ItemID = args.ItemID;

								//  if embedding document properties is being used...
								if (_settingsService.EmbeddedPropertiesEnabled)
								{
									document.SetProperty("EvdavexServer", document.Server.URL);
									document.SetProperty("EvdavexID", args.ItemID.ToString());
									// The timestamp is local time, formatted by the current
									// culture's default string format.
									document.SetProperty("EvdavexDownloaded", DateTime.Now.ToString());
								}
								
								document.LastSaveTime = DateTime.Now;
								// Called after every property write and the LastSaveTime update.
								document.Save();
							}
							catch (Exception ex)
							{
								_logger.Log(LoggingLevel.Error, "CompleteUpload(): " + ex);
							}
                        });
                    }
                }
                else
                {
                    // Shows the upload exception's message when there is one, otherwise the
                    // translated generic save-problem text.
                    UserInteractionHelper.Instance.NotifyError(
                        new WindowWrapper(document.OwnerWindow),
                        args.Exception != null ? args.Exception.Message : this._translationService.Translate("MsgText_SaveProblem"),
                        null,
                        false);
                }
                // Runs for both a positive and a non-positive item id, but is skipped if any
                // earlier step here throws.
                _fileService.DeleteFile(args.Filename);
            }
            catch (Exception ex)
            {
                _logger.Log(LoggingLevel.Error, "UploaderUploadComplete(): " + ex);
            }
            finally
            {
                ApplicationHelperService.HideProgressStatus(document);
                ApplicationHelperService.RefreshButtons();
                ApplicationHelperService.SetInteractiveStatus(true);
            }
        }

        /// <summary>
		/// Gets called when an upload has failed.
		/// Hides the progress status.
		/// </summary>
		/// <param name="document">The wrapper for the uploading document.</param>
		public void UploadFailed(IOfficeWrappedObject document)
        {
            // Unlike CompleteUpload, this changes neither the interactive state nor the buttons,
            // and it leaves the uploaded file in place.
            ApplicationHelperService.HideProgressStatus(document);
        }
    }
}
