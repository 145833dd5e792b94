/*
 * Localizes an EvdavexButton in one call: the caption key goes through TextKeyName, and the
 * translated tooltip text becomes both the tooltip and the accessible name.
 */
using System.Windows.Forms;
using Evdavex.Client.Office.Core.DesignTimeWrapper;


namespace Evdavex.Client.Office.Core.Accessibility
{
    public static class EvdavexButtonExtension
    {
        public static void LocalizeButton(this EvdavexButton button, string textkeyName, string textkeyToolTip, ToolTip toolTip)
        {
            button.TextKeyName = string.IsNullOrEmpty(textkeyName) ? string.Empty : textkeyName;
            // A null or empty tooltip key gives empty text, which still overwrites any earlier
            // tooltip and accessible name.
            var tooltipText = string.IsNullOrEmpty(textkeyToolTip) ? string.Empty : DesignTime.TranslationService.Translate(textkeyToolTip);
            // toolTip may be null; the accessible name is set either way.
            if (toolTip != null)
            {
                toolTip.SetToolTip(button, tooltipText);
            }
            DesignTime.AccessibilityService.SetAccessibleName(button, tooltipText);
        }
    }
}
