#region Usings

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.DependencyInjection;
using Microsoft.Office.Tools;

#endregion

namespace Evdavex.Client.Office.Core.MSOffice
{
  
    /// <summary>
    /// CustomTaskPaneColllection  Wrapper for methods and proeprties for CustomTaskPaneCollection provided by Microsoft.Office.Tools.CustomTaskPaneCollection class
    /// </summary>    
    public class CustomTaskPaneCollection : ICustomTaskPaneCollection, IEnumerable<ICustomTaskPane>
    {
        // CustomTaskPaneCollection    
        private Microsoft.Office.Tools.CustomTaskPaneCollection customTaskPaneCollection;

        // Dictionary CustomTaskPaneCollection - Wrapper CustomTaskPane
        private Dictionary<Microsoft.Office.Tools.CustomTaskPane, CustomTaskPaneWrapper> customTaskPaneWrappers;

        /// <summary>
        /// Resolved lazily from the dependency container on first use, so constructing the
        /// collection does not require the container to be ready.
        /// </summary>
        private ISettingsService settingsService;

        /// <summary>
        /// The Settings Serivce
        /// </summary> 
        private ISettingsService SettingsService
        {
            get
            {
                return this.settingsService
                        ?? (this.settingsService =
                            DependencyContainer.Instance.GetInstance<ISettingsService>());
            }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="CustomTaskPaneCollection" /> class.
        /// </summary>
        /// <param name="customTaskPaneCollection">The custom task pane collection.</param>
        public CustomTaskPaneCollection(Microsoft.Office.Tools.CustomTaskPaneCollection customTaskPaneCollection)
        {
            this.customTaskPaneCollection = customTaskPaneCollection;
            this.customTaskPaneWrappers = new Dictionary<Microsoft.Office.Tools.CustomTaskPane, CustomTaskPaneWrapper>();
        }

        /// <summary>
        /// Adds the specifed control to this custom task pane collection, and associates it with the specified Window. 
        /// </summary> 
        public ICustomTaskPane Add(System.Windows.Forms.UserControl control,  AddInPaneType addInPaneType, string title, bool dockPositionBottom, object window = null)
        {
           
            // Without a window the pane is added for the active window; passing one binds it to
            // that specific window.
            var customTaskPane = window != null ? this.customTaskPaneCollection.Add(control, title, window) : this.customTaskPaneCollection.Add(control, title);
           
            // New panes start hidden and unrestricted; the caller decides when to show them.
            var customTaskPaneWrapper = new CustomTaskPaneWrapper(customTaskPane, addInPaneType) { DockPositionRestrict = Common.Services.DockPositionRestrict.NoRestrict, Visible = false };

            // Height applies only to bottom-docked panes and width only to side-docked ones, so
            // only the matching default size is set.
            if (dockPositionBottom)
            {
                customTaskPaneWrapper.DockPosition = DockPosition.Bottom;
                customTaskPaneWrapper.Height = this.SettingsService.CustomTaskPaneDefaultHeight;             
            }           
            else
            {
                customTaskPaneWrapper.DockPosition = DockPosition.Left;
                customTaskPaneWrapper.Width = this.SettingsService.CustomTaskPaneDefaultWidth;
            }
            
            // The Office pane is the key, so each underlying pane has exactly one wrapper.
            this.customTaskPaneWrappers.Add(customTaskPane, customTaskPaneWrapper);
            return customTaskPaneWrapper;
        }

        /// <summary>
        /// Returns the custom task pane dependant on the passed AddInPaneType enum. 
        /// </summary> 
        public ICustomTaskPane Get(AddInPaneType paneType)
        {
            // SingleOrDefault throws if two panes share a pane type, and returns null when none
            // exists.
            return this.customTaskPaneWrappers.SingleOrDefault(or => or.Value.AddInPaneType == paneType).Value;
        }

        /// <summary>
        /// Removes taskpane from collection
        /// </summary> 
        public void Remove(ICustomTaskPane customTaskPane)
        {
            // Only the Office collection is changed here; the wrapper dictionary is synchronised
            // afterwards by the reload.
            this.customTaskPaneCollection.Remove(((CustomTaskPaneWrapper)customTaskPane).CustomTaskPane);
            this.ReloadTaskPaneLits();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the custom task panes.
        /// </summary>        
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the custom task panes.
        /// </summary>       
        public IEnumerator<ICustomTaskPane> GetEnumerator()
        {
            this.ReloadTaskPaneLits();
            // Reloads first so panes closed outside this class are reflected; a copied
            // list is returned so later changes do not break enumeration.
            return this.customTaskPaneWrappers.Values.ToList().GetEnumerator();
        }

        /// <summary>
        /// Reloads the task pane lits.
        /// </summary>
        private void ReloadTaskPaneLits()
        {
            // Pane types are snapshotted before any removal so they remain available for
            // re-wrapping.
            var tmpTaskPaneKeyValuePairs = this.customTaskPaneWrappers.ToDictionary(op => op.Key, op => op.Value.AddInPaneType);
            // Keys are materialised with ToList before removal, since removing from a dictionary
            // during enumeration throws.
            foreach (var deleted in this.customTaskPaneWrappers.Keys.Where(oq => this.customTaskPaneCollection.All(os => os != oq)).ToList())
            {
                this.customTaskPaneWrappers.Remove(deleted);
            }

            foreach (var add in this.customTaskPaneCollection)
            {
                AddInPaneType paneType;
                if (!this.customTaskPaneWrappers.ContainsKey(add) && tmpTaskPaneKeyValuePairs.TryGetValue(add, out paneType))
                {
                    // Panes added directly to the Office collection, not through Add, have no
                    // entry in the snapshot and no known pane type, so they are not wrapped.
                    this.customTaskPaneWrappers.Add(add, new CustomTaskPaneWrapper(add, paneType));
                }
            }
        }
    }
}
