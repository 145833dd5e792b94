/*
 * Wraps one open Word document for the shared add-in layer, exposing its names, saved state and
 * property collections, and carries out close, save and export through Word's object model. On
 * construction it first checks whether the path matches a record of a previously sent item that
 * the server still has, and if so it queues download properties for that path. It then consumes
 * any queued entry for its full path: it copies item, version, dataroom, server and checkout data,
 * can also write them into custom document properties, and removes the entry. Saves mark the
 * registered wrapper as saving for the length of the call.
 */
using System;
using System.Collections.Generic;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Extensions;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Client.Office.Core.Converters;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Object;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.Service.FileTransfer;
using SydaRel.EvdavexServices;
using Microsoft.Office.Interop.Word;
using MethodTraceLoggingAttribute = Evdavex.Client.Office.Core.Logging.MethodTraceLoggingAttribute;

namespace Evdavex.Client.Office.Word
{
    using DocumentProperties = Microsoft.Office.Core.DocumentProperties;

    [MethodTraceLogging(false)]
	public class WrappedDocument : WrappedObjectBase
	{
		public WrappedDocument(Microsoft.Office.Interop.Word.Document document) : base(DesignTime.ServiceLocator)
		{
			Document = document;

			// Runs before the lookup below, so an entry queued for a previously sent file is
			// consumed by this same constructor.
			AddInRemoteStorage(document.FullName);

			if (ApplicationInfo.DownloadedProperties.ContainsKey(Document.FullName))
			{
				// DeleteOnClose is true only when the download save location setting is Temp.
				DeleteOnClose = SettingsService.DownloadSaveToLocationType == DownloadSaveToLocation.Temp;
				AddInOpen = true;

				IDownloadProperties downloadProperties = ApplicationInfo.DownloadedProperties [Document.FullName];

				Logger.Write("WrappedDocument(): Has been downloaded.  Document ID [ " + downloadProperties.ID + " ]");
				ItemID = downloadProperties.ID;
				Version = downloadProperties.Version;
				DataroomId = downloadProperties.WrappedObject.DataroomID;
				Server = downloadProperties.Server;
				DownloadDate = downloadProperties.Downloaded;
				// A missing or -1 folder ID falls back to the ObjectID of the download's wrapped
				// object; for example, FolderId -1 with ObjectID 42 gives 42.
				FolderId = downloadProperties.FolderId == null || downloadProperties.FolderId == -1 ? downloadProperties.WrappedObject.ObjectID : downloadProperties.FolderId.Value;
				// Only true when the download was flagged as checked out and the checkout user
				// is a real user (not -1) equal to the current server user.
				IsCheckedOut = ((downloadProperties.IsCheckedOut == true)
					&& (downloadProperties.CheckedOutUserID != -1)
					&& (downloadProperties.CheckedOutUserID == Server.CurrentUserID));
				LastSaveTime = downloadProperties.Downloaded;
			            
				// The same values are also stored as custom document properties, which are kept in
				// the file when it is saved.
				if (SettingsService.EmbeddedPropertiesEnabled)
				{
					SetProperty("EvdavexServer", downloadProperties.Server.URL);
					SetProperty("EvdavexID", downloadProperties.ID.ToString());
					DownloadDate = downloadProperties.Downloaded;
					SetProperty("EvdavexDownloaded", (DownloadDate = downloadProperties.Downloaded).ToString());
					SetProperty("EvdavexVersion", downloadProperties.Version.ToString());
					SetProperty("EvdavexFolderId", FolderId.ToString());
					SetProperty("EvdavexDataroomID", DataroomId.ToString());
					SetProperty("EvdavexCheckedOut", ((downloadProperties.IsCheckedOut == true)
						&& (downloadProperties.CheckedOutUserID != -1)
						&& (downloadProperties.CheckedOutUserID == Server.CurrentUserID)).ToString());
				}

				// Removing the entry makes it apply once, so a later wrapper for the same path
				// starts without download data unless a new entry is added.
				ApplicationInfo.DownloadedProperties.Remove(Document.FullName);
				
				// Change detection is switched on only for documents that came from a download
				// entry.
				ChangesDetectionEnabled = true;
			}
		}

		public override DocumentProperties BuiltInProperties
		{
			get { return Document.BuiltInDocumentProperties as DocumentProperties; }
		}

		public Microsoft.Office.Interop.Word.Document Document { get; private set; }


		public override string FullName
		{
			get { return Document.FullName; }
		}

		public override bool IsReadOnly
		{
			get { return Document.ReadOnly; }
		}

		public override string Name
		{
			get { return Document.Name; }
		}

		public override DocumentProperties Properties
		{
			get { return Document.CustomDocumentProperties as DocumentProperties; }
		}

		public override void Close()
		{
			object saveChanges = Type.Missing;
			object originalFormat = Type.Missing;
			object routeDocument = Type.Missing;

			Document.Close(ref saveChanges, ref originalFormat, ref routeDocument);
		}

		public override bool IsSaved
		{
			get { return Document.Saved; }
			set { Document.Saved = value; }
		}

		public override void Save()
		{
			Logger.Write("WrappedDocument.Save()");
			// The earlier flag is kept, so a save nested inside an outer add-in save does not
			// clear the outer flag at the end.
			bool wasSaving = AddInSave;

			IOfficeWrappedObject wrappedObject = Globals.ThisAddIn.GetWrappedObject(Document);
			// The flag goes on the wrapper registered for this document. When that is a different
			// instance, execution stops if a debugger is attached and otherwise carries on.
			if ((object)wrappedObject != this)
			{
				if (System.Diagnostics.Debugger.IsAttached)
					System.Diagnostics.Debugger.Break();
			}
			wrappedObject.AddInSave = true;

			if (Document.ReadOnly)
			{
				// A read-only document is only marked as saved, so Word no longer reports it as
				// changed, and nothing is written.
				Document.Saved = true;
			}
			else
			{
				// Clearing Saved first makes Word write the file even when there are no pending
				// edits.
				Document.Saved = false;

				try
				{
					Document.Save();
					wrappedObject.LastSaveTime = DateTime.Now;
				}
				catch(Exception ex)
				{
					// Failures are logged and swallowed, and LastSaveTime is then left unchanged.
					Logger.Write("Exception thrown by WrappedDocument.Save(): " + ex.Message + "\nStacktrace: " + ex.StackTrace);
				}
			}

			if (!wasSaving)
				wrappedObject.AddInSave = false;
		}

        public override void SaveAs(string filename)
		{
			// Always writes the Word XML format (.docx), whatever extension filename has.
			Document.SaveAs(filename,
			                Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatXMLDocument, Type.Missing, Type.Missing,
			                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
			                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
		}

		public override void SaveAsPdf(string filename)
		{
            AddInSave = true;

            // Exports the whole document for on-screen viewing without opening the PDF afterwards,
            // with AddInSave set around the export.
            Document.ExportAsFixedFormat(filename, WdExportFormat.wdExportFormatPDF, false, WdExportOptimizeFor.wdExportOptimizeForOnScreen, WdExportRange.wdExportAllDocument, 1, 1, WdExportItem.wdExportDocumentContent );
            
            AddInSave = false;
        }

		public override void SaveCopyAs(string filename)
		{
			// Copies the file on disk, so the copy holds the last saved state and not unsaved
			// edits; File.Copy throws if filename already exists.
			System.IO.File.Copy(Document.FullName, filename);
		}

		protected override string GetHashCode()
		{
			try
			{
				// The result is the text of the Saved flag, True or False, or an empty string if
				// reading the flag throws.
				return Document.Saved.ToString();
			}
			catch(Exception)
			{
				return string.Empty;
			}
		}

        #region Private Methods

        /// <summary>
        /// Add download properties for a previously sent item
        /// </summary>
        /// <param name="fileName">Key name</param>		
        private void AddInRemoteStorage(string fileName)
        {
            // If there is no sent-item record, no known server or no successful item lookup, the
            // method returns without queuing anything.
            ISentItem sentItem = SettingsService.FindSendItem(fileName);
            if (sentItem == null)
                return;
            
            Logger.Write("CheckSentItems(): Found sent item [ " + StringUtil.SanitizeFilePath(fileName) + " ]");
            IServer server = ServerHelper.GetServer(sentItem.ServerUrl, ServiceLocator);
            if (server == null)
                return;
            
            Logger.Write("CheckSentItems(): Found server [ " + server.URLWithoutProtocol + " ]");
            var serverRequestResult = server.GetItem(sentItem.ItemId, 0);
            if (serverRequestResult.Result != Common.ServerOperations.Enums.RequestResultCode.Succeeded)
            {
                Logger.Write("CheckSentItems(): Item [ " + sentItem.ItemId + " ] not found  on server [ " + server.URLWithoutProtocol + " ], maybe a new item.");
                return;
            }
            
            var item = serverRequestResult.Data;
            Logger.Write("CheckSentItems(): Got item [ " + item.ID + " ] dataroom [ " + item.DataroomID + " ]");                
            DataroomId = item.DataroomID;
            
            server.Ping();
            // The item is cast through Document to VersionableItem to read its version status, and
            // its wrapped object is a folder-type recent built from the item ID.
            var downloadProperties = new DownloadProperties(fileName, server, sentItem.ItemId, sentItem.VersionId, null, null, false, -1, DateTime.MaxValue, ((VersionableItem)(SydaRel.EvdavexServices.Document)(object)item).VersionStatus)
							{ WrappedObject = new Recent(ServerWrappedObjectConverter.TreeItemConvert(item.ID, server), OneClientComponentType.Word, RecentObjectType.Folder) };
            
            // An entry already queued for this file name is kept as it is.
            if (!ApplicationInfo.DownloadedProperties.ContainsKey(fileName))
                ApplicationInfo.DownloadedProperties.Add(fileName, downloadProperties);
        }
        #endregion
    }
}
