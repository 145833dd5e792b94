/*
 * Hosts a browse control that fills the pane, passes it the application info, and re-raises its
 * RecentAdded event to the pane's own subscribers. When the control loads, the pane switches it
 * into browse mode and gives both the control and its inner list view the same translated
 * accessible name.
 */
using System;
using System.Windows.Forms;
using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Office.Core.Translations;

namespace Evdavex.Client.Office.Outlook.Controls
{
    public partial class DataroomStorePane : UserControl
    {
        public DataroomStorePane(IApplicationInfo applicationInfo)
        {
            InitializeComponent();
            browseControl.ApplicationInfo = applicationInfo;
            // Subscribed here so callers only need the pane's RecentAdded event, not the inner
            // control's.
            browseControl.RecentAdded += OnBrowseControlRecentAdded;
        }

        public event Action<IRecent, OneClientComponentType> RecentAdded;

        private void browseControl_Load(object sender, EventArgs e)
        {
            browseControl.SwitchToBrowseMode();
            TranslationExtension.SetTranslatedAccessibleName(browseControl, "Lv_ActionPaneControl_Dataroom_AccessibleName");
            browseControl.dataroomBrowser.SetInnerListViewAccessibleName(TranslationExtension.TranslateKey("Lv_ActionPaneControl_Dataroom_AccessibleName"));
        }

        private void OnBrowseControlRecentAdded(IRecent recent, OneClientComponentType componentType)
        {
            // With no subscribers the event is null, and invoking it would throw a
            // NullReferenceException.
            if (RecentAdded != null)
            {
                RecentAdded(recent, componentType);
            }
        }
    }
}
