/*
 * Wraps an Excel interop Workbook so the shared wrapped-object base can treat it like any other
 * Office document tied to a server item. The constructor first checks for a sent-item record for
 * the workbook's path. If the server still has that item, it queues download properties under the
 * path. Any queued download properties for the path are then copied into the base fields (item,
 * version, server, folder, checkout state), optionally written as custom document properties, and
 * removed from the queue. Save and export members set the AddInSave flag around interop calls. A
 * background worker pair fetches the server item, compares its modification time with local times,
 * and may offer a download.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Office.Core.Converters;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.MSOffice;
using Evdavex.Client.Office.Core.Object;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Common;
using SydaRel.EvdavexServices;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Evdavex.Client.Tools.Wrappers;
using Evdavex.Client.Office.Core.Service.FileTransfer;
using Evdavex.Client.Tools.Helpers;
using Application = Microsoft.Office.Interop.Excel.Application;

namespace Evdavex.Client.Office.Excel
{
    public class WrappedWorkbook : WrappedObjectBase
    {

        public WrappedWorkbook(Workbook workbook)
            : base(Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime.ServiceLocator)
        {
            this.Workbook = workbook;

            // Runs before the ContainsKey check because it may add the very entry that check then
            // consumes, so a previously sent file is handled like a downloaded one.
            RegisterSentItem(workbook.FullName);
            if (base.ApplicationInfo.DownloadedProperties.ContainsKey(this.Workbook.FullName))
            {
                // Marked for deletion on close only when downloads are configured to go to the
                // temporary location.
                base.DeleteOnClose = base.SettingsService.DownloadSaveToLocationType == DownloadSaveToLocation.Temp;
                base.AddInOpen = true;
                IDownloadProperties downloadProperties = base.ApplicationInfo.DownloadedProperties[this.Workbook.FullName];
                Logger.Write("WrappedWorkbook(): Has been downloaded.  Document ID [ " + downloadProperties.ID + " ]");
                base.ItemID = downloadProperties.ID;
                base.Version = downloadProperties.Version;
                base.DataroomId = downloadProperties.WrappedObject.DataroomID;
                base.Server = downloadProperties.Server;
                base.DownloadDate = downloadProperties.Downloaded;
                // Falls back to the wrapped object's ObjectID when the download properties carry
                // no folder id.
                base.FolderId = downloadProperties.FolderId ?? downloadProperties.WrappedObject.ObjectID;
                // True only when the item is flagged checked out, the user id is not -1, and it
                // equals the server's current user; for example, id 7 with current user 7 gives
                // true, and -1 always gives false.
                base.IsCheckedOut = (((downloadProperties.IsCheckedOut && downloadProperties.CheckedOutUserID != -1) && (downloadProperties.CheckedOutUserID == base.Server.CurrentUserID)) != false);
                base.LastSaveTime = downloadProperties.Downloaded;
                if (base.SettingsService.EmbeddedPropertiesEnabled)
                {
                    base.SetProperty("EvdavexServer", downloadProperties.Server.URL);
                    base.SetProperty("EvdavexID", downloadProperties.ID.ToString());
                    base.SetProperty("EvdavexDownloaded", downloadProperties.Downloaded.ToString());
                    base.SetProperty("EvdavexVersion", downloadProperties.Version.ToString());
                    base.SetProperty("EvdavexFolderId", base.FolderId.ToString());
                    base.SetProperty("EvdavexDataroomID", base.DataroomId.ToString());
                    base.SetProperty("EvdavexCheckedOut", (((downloadProperties.IsCheckedOut && downloadProperties.CheckedOutUserID != -1) && (downloadProperties.CheckedOutUserID == base.Server.CurrentUserID))).ToString());
                }
                // Removing the entry means only the first wrapper built for this path picks up the
                // download data.
                base.ApplicationInfo.DownloadedProperties.Remove(this.Workbook.FullName);
            }
            // When embedded properties are enabled, the stored download date overrides the one set
            // above. Any exception from reading or converting it leaves the earlier value in
            // place.
            if (base.SettingsService.EmbeddedPropertiesEnabled)
            {
                try
                {
                    base.DownloadDate = Convert.ToDateTime(OfficeHelpers.GetProperty("EvdavexDownloaded", this.Properties));
                }
                catch
                {
                }
            }
        }

        public override DocumentProperties BuiltInProperties
        {
            get
            {
                // The as-cast yields null if the interop object is not a DocumentProperties.
                return (this.Workbook.BuiltinDocumentProperties as DocumentProperties);
            }
        }

        public override string FullName
        {
            get
            {
                return this.Workbook.FullName;
            }
        }

        public override string Name
        {
            get
            {
                return this.Workbook.Name;
            }
        }

        public override DocumentProperties Properties
        {
            get
            {
                return (this.Workbook.CustomDocumentProperties as DocumentProperties);
            }
        }

        public Workbook Workbook
        {
            get;
            set;
        }

        public override bool IsReadOnly
        {
            get
            {
                return this.Workbook.ReadOnly;
            }
        }

        public override void Close()
        {
            // All three arguments are omitted, so Excel applies its own defaults for saving
            // changes, file name and routing.
            this.Workbook.Close(Type.Missing, Type.Missing, Type.Missing);
        }

        public override bool IsSaved
        {
            get
            {
                return this.Workbook.Saved;
            }
            set
            {
                this.Workbook.Saved = value;
            }
        }

        public override void Save()
        {
            Logger.Write("Save()");
            bool addInSave = base.AddInSave;
            // The flag is set on the wrapper the add-in host returns for this workbook. Only the
            // earlier value read from this instance decides whether it is cleared again
            // afterwards.
            IOfficeWrappedObject wrappedObject = OfficeAddInHost.AddIn.GetWrappedWorkbook(this.Workbook);
            wrappedObject.AddInSave = true;
            if (this.Workbook.ReadOnly)
            {
                // A read-only workbook is only marked as saved, so nothing is written.
                this.Workbook.Saved = true;
            }
            else
            {
                // Clearing Saved first makes the workbook count as changed when Save runs.
                // LastSaveTime then feeds the server comparison below.
                this.Workbook.Saved = false;
                this.Workbook.Save();
                this.Workbook.Saved = true;
                wrappedObject.LastSaveTime = DateTime.Now;
            }
            if (!addInSave)
            {
                wrappedObject.AddInSave = false;
            }
        }

        public override void SaveAs(string filename)
        {
            // Always writes the Open XML workbook format, whatever extension the file name has.
            this.Workbook.SaveAs(filename, XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        }

        public override void SaveAsPdf(string filename)
        {
            // An exception from the export leaves AddInSave set, since nothing resets it on that
            // path.
            base.AddInSave = true;
            this.Workbook.ExportAsFixedFormat(XlFixedFormatType.xlTypePDF, filename, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            base.AddInSave = false;
        }

        public override void SaveCopyAs(string filename)
        {
            // Writes a copy without changing the workbook's own path or saved state.
            this.Workbook.SaveCopyAs(filename);
        }

        protected override void GetItemWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // The request result is stored for the completed handler, which casts it back to
            // IServerRequestResult<BLItem>.
            e.Result = base.Server.GetItem(base.ItemID, 0);
        }

        protected override void GetItemWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            IServerRequestResult<BLItem> result = (IServerRequestResult<BLItem>)e.Result;
            if (result.Result == Evdavex.Client.Common.ServerOperations.Enums.RequestResultCode.Ok)
            {
                // Assumes the returned item is a Document; other item types would fail this cast.
                Document data = (Document)result.Data;
                if (data.IsDeleted)
                {
                    Logger.Write("CompareTserver(): Document deleted");
                }
                else
                {
                    // If reading the file time throws, the value stays at DateTime.MinValue, and
                    // the second check below can then never match.
                    DateTime minValue = DateTime.MinValue;
                    try
                    {
                        minValue = File.GetLastWriteTime(this.Workbook.FullName);
                    }
                    catch
                    {
                    }
                    Logger.Write(string.Concat(new object[] { "CompareTserver():  Server content modified [ ", data.ContentModified, " ] Last Save Time [ ", base.LastSaveTime, " ] Download date [ ", base.DownloadDate, " ] File Last Write Time [ ", minValue, " ]" }));
                    // Only the first matching check applies. The prompt is reached only when
                    // server content is not older than the last save or the file write time, and
                    // the download date is not after it. For example, a last save of 10:00, a file
                    // time of 10:00, a download at 09:00 and a server change at 11:00 lead to the
                    // question.
                    if (data.ContentModified < base.LastSaveTime)
                    {
                        Logger.Write("CompareTserver(): Server content is older than this document (Based on LastWriteTime property)");
                    }
                    else if (data.ContentModified < minValue)
                    {
                        Logger.Write("CompareTserver(): Server content is older than this document (Based on File LastWriteTime )");
                    }
                    else if (base.DownloadDate > data.ContentModified)
                    {
                        Logger.Write("CompareTserver(): Download is newer than last modify date of document");
                    }
                    else if (Evdavex.Client.Office.Core.Util.UserInteractionHelper.Instance.AskQuestionYesNo(null, Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime.TranslationService.Translate("MsgText_NewerDocument"), "Evdavex Secure Connector for Microsoft Office", UserInteractionResult.Yes, false) == UserInteractionResult.Yes)
                    {
                        // On Yes, only a temp file name with a .temp extension is recorded and the
                        // user is notified. The download itself is not started here.
                        base.TempFile = IOUtil.GetTempFilename(".temp", 4);
                        Evdavex.Client.Office.Core.Util.UserInteractionHelper.Instance.NotifyInformation(null, "MsgText_Action_Download", null, true);
                    }
                }
            }
        }

        private void RegisterSentItem(string filename)
        {
            // Returns without change when no sent record exists, no server matches its URL, or the
            // item request is not Ok.
            ISentItem sendItem = base.SettingsService.FindSendItem(filename);
            if (sendItem == null)
                return;
            var server = ServerHelper.GetServer(sendItem.ServerUrl, this.ServiceLocator);
            if (server == null)
            {
                return;
            }
            var result = server.GetItem(sendItem.ItemId, 0);
            if (result.Result != Common.ServerOperations.Enums.RequestResultCode.Ok)
                return;
            base.DataroomId = result.Data.DataroomID;
            var downloadProperties = new Evdavex.Client.Office.Core.Service.FileTransfer.DownloadProperties(filename, server, sendItem.ItemId, sendItem.VersionId, null, null, false, -1, DateTime.MaxValue, ((Document)result.Data).VersionStatus);
            // The wrapped object is set so the constructor can read its DataroomID and fall back
            // to its ObjectID for the folder.
            downloadProperties.WrappedObject = new Recent(ServerWrappedObjectConverter.TreeItemConvert(result.Data.ID, server), Common.Enums.OneClientComponentType.Any, Common.Enums.RecentObjectType.Document);
            // An entry already queued for this file name is kept as it is.
            if (!base.ApplicationInfo.DownloadedProperties.ContainsKey(filename))
                base.ApplicationInfo.DownloadedProperties.Add(filename, downloadProperties);
            return;
        }
    }
}
