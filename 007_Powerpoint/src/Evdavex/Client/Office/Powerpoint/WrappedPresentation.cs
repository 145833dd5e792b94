/*
 * Adapts a PowerPoint interop presentation to the add-in's common wrapped-object base, so shared
 * code can read its name, properties and saved state, and can save, export or close it. The
 * constructor first calls CheckSentItems, which looks up a sent-item record for the path, fetches
 * the item from its server and registers download properties under that path. Then, only if
 * download properties exist for the path, it copies item ID, version, server, folder and checkout
 * state onto the wrapper, optionally embeds them as custom properties, removes the entry and turns
 * on change detection. Save and SaveAsPdf set the AddInSave flag around their writes to mark them
 * as add-in saves.
 */
using System;

using SydaRel.EvdavexServices;

using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Office.Core;
using Evdavex.Client.Office.Core.Converters;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Object;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.Service.FileTransfer;
using Evdavex.Client.Tools.Helpers;

using PP = Microsoft.Office.Interop.PowerPoint;
using Mso = Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using System.Diagnostics;

namespace Evdavex.Client.Office.Powerpoint
{
    /// <summary>
    /// Wraps a PowerPoint presentation.
    /// </summary>
	public class WrappedPresentation : WrappedObjectBase
	{ 
        /// <summary>
        /// PPT Presentation
        /// </summary>
        private PP.Presentation _document;

        /// <summary>
        /// Creates the wrapper for a PowerPoint presentation.
        /// </summary>
        /// <param name="document">PPT Presentation</param>
        public WrappedPresentation(PP.Presentation document) : base(Core.DesignTimeWrapper.DesignTime.ServiceLocator) {

            this.Document = document;

            // Runs before the DownloadedProperties check, so a sent item with no fresh download
            // still gets an entry that the rest of the constructor then consumes.
            this.CheckSentItems(this.Document.FullName);

            //Initialization needs to happen after this.Document has been fully populated
            if (!this.ApplicationInfo.DownloadedProperties.ContainsKey(this.Document.FullName)) { 
                // A presentation with no registered download properties keeps default values:
                // DeleteOnClose, AddInOpen, ItemID and ChangesDetectionEnabled are never set here.
                return;
            }

            // The file is marked for deletion on close only when downloads are saved to the temp
            // location.
            this.DeleteOnClose = (this.SettingsService.DownloadSaveToLocationType == DownloadSaveToLocation.Temp);

            this.AddInOpen = true;

            IDownloadProperties downloadProperties = this.ApplicationInfo.DownloadedProperties[this.Document.FullName];

            Logger.Write("WrappedDocument(): Has been downloaded.  Document ID [ " + downloadProperties.ID + " ]");

            this.ItemID = downloadProperties.ID;

            this.Version = downloadProperties.Version;

            this.DataroomId = downloadProperties.WrappedObject.DataroomID;

            this.Server = downloadProperties.Server;

            this.DownloadDate = downloadProperties.Downloaded;
                        
            // When the recorded folder ID is null, the wrapped object's ObjectID is used instead.
            this.FolderId = downloadProperties.FolderId ?? downloadProperties.WrappedObject.ObjectID;

            // Counts as checked out only when the item is flagged checked out, the checkout user
            // is not -1, and that user is the server's current user; a flag of true with user -1
            // gives false.
            this.IsCheckedOut = (downloadProperties.IsCheckedOut && downloadProperties.CheckedOutUserID != -1 && (downloadProperties.CheckedOutUserID == Server.CurrentUserID));

            this.LastSaveTime = downloadProperties.Downloaded; 

            // The checked-out value written below is computed with the same expression as
            // IsCheckedOut.
            if (this.SettingsService.EmbeddedPropertiesEnabled)
            {
                this.SetProperty("EvdavexServer", downloadProperties.Server.URL);
                this.SetProperty("EvdavexID", downloadProperties.ID.ToString());
                this.DownloadDate = downloadProperties.Downloaded;
                this.SetProperty("EvdavexDownloaded", this.DownloadDate.ToString());
                this.SetProperty("EvdavexVersion", downloadProperties.Version.ToString());
                this.SetProperty("EvdavexFolderId", this.FolderId.ToString());
                this.SetProperty("EvdavexDataroomID", this.DataroomId.ToString());
                this.SetProperty("EvdavexCheckedOut", (downloadProperties.IsCheckedOut && downloadProperties.CheckedOutUserID != -1 && (downloadProperties.CheckedOutUserID == Server.CurrentUserID)).ToString());
            }

            // The entry is consumed once, so a later wrapper for the same path finds none and
            // skips this initialization.
            this.ApplicationInfo.DownloadedProperties.Remove(this.Document.FullName);

            // Change detection is switched on only after the embedded properties above have been
            // written.
            this.ChangesDetectionEnabled = true;

        }

        /// <summary>
        /// PPT Document Properties
        /// </summary>
        public override Mso.DocumentProperties BuiltInProperties
        {
            // The as cast yields null if the COM object is not a DocumentProperties collection.
            get { return this.Document.BuiltInDocumentProperties as Mso.DocumentProperties; }
        }
        
        /// <summary>
        /// Get ppt document object
        /// </summary>
        public PP.Presentation Document
        {
            get { return this._document; }
            set { this._document = value; }
        }
        
        /// <summary>
        /// PPT Document Fullname
        /// </summary>
        public override string FullName
        {
            get { return this.Document.FullName; }
        }
        
        /// <summary>
        /// PPT Document IsReadOnly
        /// </summary>
        public override bool IsReadOnly
        {
            // ReadOnly is a tri-state; only msoTrue counts as read-only.
            get { return this.Document.ReadOnly == Mso.MsoTriState.msoTrue; }
        }

        /// <summary>
        /// Ppt Document Name
        /// </summary>
        public override string Name
        {
            get { return this.Document.Name; }
        }

        /// <summary>
        /// Ppt Document Properties
        /// </summary>
        public override Mso.DocumentProperties Properties
        {
            get { return this.Document.CustomDocumentProperties as Mso.DocumentProperties; }
        }

        /// <summary>
        /// Ppt Document Close
        /// </summary>
        public override void Close()
        {
            // Any exception from closing is swallowed, so callers get no signal that Close failed.
            try
            {
                this.Document.Close();
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// PPT Document saved
        /// </summary>
        public override bool IsSaved
        {
            get { return this.Document.Saved == Mso.MsoTriState.msoTrue; }
            set {
                // Setting the value to false breaks into an attached debugger before it is
                // applied; without a debugger this has no effect.
                if (value == false)
                {
                    if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                    }
                }
                this.Document.Saved = value ? Mso.MsoTriState.msoTrue : Mso.MsoTriState.msoFalse; 
            }
        }
        
        /// <summary>
        /// PPT Document save
        /// </summary>
        public override void Save()
        {
            Logger.Write("Save()");

            // Remembers the earlier flag so that, when AddInSave was already true, it stays true
            // after this save.
            bool wasAddInSave = this.AddInSave;

            // The flag and LastSaveTime are set on the wrapper the add-in returns for this
            // document, which need not be this instance.
            IOfficeWrappedObject wrappedObject = Globals.ThisAddIn.GetWrappedObject(this.Document);

            wrappedObject.AddInSave = true;

            // A read-only presentation is not written; it is only marked as saved.
            if (this.Document.ReadOnly == Mso.MsoTriState.msoTrue)
            {
                this.Document.Saved = Mso.MsoTriState.msoTrue;
            }
            else
            {
                this.Document.Saved = Mso.MsoTriState.msoFalse;

                // Save failures are logged and not rethrown, and LastSaveTime changes only when
                // Save returns without throwing.
                try
                {
                    this.Document.Save();

                    wrappedObject.LastSaveTime = System.DateTime.Now;
                }
                catch (Exception ex) 
                {
                    Logger.Write("Exception thrown by Document.Save(): " + ex.Message + "\nStacktrace: " + ex.StackTrace);
                }
            }
            
            // The flag is cleared only if this call was the one that set it.
            if (!wasAddInSave) {
                wrappedObject.AddInSave = false;
            }
        }

        /// <summary>
        /// Save as desired filename
        /// </summary>
        /// <param name="filename">filename</param>
        public override void SaveAs(string filename)
        {
            // The third argument is the EmbedTrueTypeFonts option, passed as mixed.
            this.Document.SaveAs(filename, PpSaveAsFileType.ppSaveAsDefault, Mso.MsoTriState.msoTriStateMixed);
        }
        
        /// <summary>
        /// Save as desired filename in pdf
        /// </summary>
        /// <param name="filename">filename</param>
        public override void SaveAsPdf(string filename)
        {         
            this.AddInSave = true;

            // Exports every slide as a screen-quality PDF, without frames or hidden slides.
            this.Document.ExportAsFixedFormat(filename, PP.PpFixedFormatType.ppFixedFormatTypePDF, PP.PpFixedFormatIntent.ppFixedFormatIntentScreen, Mso.MsoTriState.msoFalse, PP.PpPrintHandoutOrder.ppPrintHandoutVerticalFirst, PP.PpPrintOutputType.ppPrintOutputSlides, Mso.MsoTriState.msoFalse, null, PP.PpPrintRangeType.ppPrintAll, "", false, true, true, true, false, Type.Missing);

             this.AddInSave = false;
        }

        /// <summary>
        /// Save as desired filename and make a copy
        /// </summary>
        /// <param name="filename">filename</param>
        public override void SaveCopyAs(string filename)
        {
            // Copies the file on disk, so changes not yet saved are not included; File.Copy throws
            // if the target already exists.
            System.IO.File.Copy(this.Document.FullName, filename);
        }
            
        /// <summary>
        /// The value is only the Saved tri-state as text, so it changes with the saved state rather
        /// than the content; if the COM call throws, it is an empty string.
        /// </summary>
        protected override string GetHashCode()
        {
            try
            {
                return this.Document.Saved.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Links a file previously sent from the add-in back to its server item, returning early
        /// when there is no sent record, the server cannot be found or the item request fails.
        /// </summary>
        private void CheckSentItems(string fullName)
        {
            ISentItem item = this.SettingsService.FindSendItem(fullName);

            if (item == null) { 
                return;
            }

            Logger.Write("CheckSentItems(): Found sent item [ " + StringUtil.SanitizeFilePath(fullName) + " ]");

            IServer server = ServerHelper.GetServer(item.ServerUrl, this.ServiceLocator);

            if (server == null) { 
                return;
            }

            Logger.Write("CheckSentItems(): Found server [ " + server.URLWithoutProtocol + " ]");

            IServerRequestResult<BLItem> result = server.GetItem(item.ItemId, 0);

            if (result.Result != RequestResultCode.Success)
            {
                return;
            }

            Logger.Write("CheckSentItems(): Got item [ " + result.Data.ID + " ] Dataroom [ " + result.Data.DataroomID + " ]");

            // DataroomId is set here even if the constructor later finds no download properties
            // for the path.
            this.DataroomId = result.Data.DataroomID;

            server.Ping();

            // The cast throws InvalidCastException if the returned item is not a
            // SydaRel.EvdavexServices.Document.
            DownloadProperties addition = new DownloadProperties(fullName, server, item.ItemId, item.VersionId, null, null, false, -1, DateTime.MaxValue, ((SydaRel.EvdavexServices.Document)result.Data).VersionStatus);

            // The Recent entry supplies the WrappedObject whose DataroomID and ObjectID the
            // constructor reads.
            addition.WrappedObject = new Recent(ServerWrappedObjectConverter.TreeItemConvert(result.Data.ID, server), OneClientComponentType.Powerpoint, RecentObjectType.Document);

            // An existing entry for the path, such as a fresh download, is kept.
            if (!this.ApplicationInfo.DownloadedProperties.ContainsKey(fullName))
            {
                this.ApplicationInfo.DownloadedProperties.Add(fullName, addition);
            }
        }
     
    }
}
