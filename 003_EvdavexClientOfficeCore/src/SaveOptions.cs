#region Using
using System;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
#endregion


namespace Evdavex.Client.Office.Core
{
    /// <summary>
    /// This Class describes the SaveOptions.
    /// </summary>
    public class SaveOptions : ISaveOptions
    {
        #region Constructor
        /// <summary>
        /// This constructor creates a new instance of the <see cref="SaveOptions"/> class.
        /// </summary>
        /// <param name="name">The Name.</param>
        /// <param name="saveAs">The SaveAs.</param>
        /// <param name="saveToStoredLocation">The value indicating whether the document should be save to an already stored location.</param>
        /// <param name="sendAfterSave">The value indicating whether the document should be send after save.</param>
        /// <param name="forceSaveDialog">The value indicating whether the native save dialog should be shown.</param>
        public SaveOptions(IItemTag tag, SaveAs saveAs, String name, Boolean saveToStoredLocation, Boolean sendAfterSave, Boolean forceSaveDialog)
        {
            // All values are set only here; the private setters keep the options fixed after
            // construction.
            this.Tag = tag;
            this.SaveAs = saveAs;
            this.Name = name;
            this.SaveToStoredLocation = saveToStoredLocation;
            this.SendAfterSave = sendAfterSave;
            this.ForceSaveDialog = forceSaveDialog;
        }
        #endregion


        #region Properties
        /// <summary>
        /// Gets the Name.
        /// </summary>
        public String Name { get; private set; }
        /// <summary>
        /// Gets the SaveAs.
        /// </summary>
        public SaveAs SaveAs { get; private set; }
        /// <summary>
        /// Gets a value indicating whether the file should be saved to an already stored location
        /// </summary>
        public Boolean SaveToStoredLocation { get; private set; }
        /// <summary>
        /// Gets a value indicating whether the file should be send after save
        /// </summary>
        public Boolean SendAfterSave { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the native save dialog should be shown
        /// </summary>
        public Boolean ForceSaveDialog { get; private set; }

        /// <summary>
        /// This Property contains the Id of the DropZone which was used to save the document.
        /// </summary>
        public IItemTag Tag { get; private set; }
        #endregion
    }
}
