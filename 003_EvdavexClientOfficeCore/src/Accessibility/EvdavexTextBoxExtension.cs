/*
 * Marks a text box as required for screen readers: the key is first translated, and the translated
 * text, not the key, goes to the accessibility service.
 */
using Evdavex.Client.Common.Accessibility;
using Evdavex.Client.Office.Core.DesignTimeWrapper;

namespace Evdavex.Client.Office.Core.Accessibility
{
    public static class EvdavexTextBoxExtension
    {
        public static void SetRequiredAccessibleName(this EvdavexTextBox textbox, string descriptionKey)
        {
            var requiredTextLabel = DesignTime.TranslationService.Translate(descriptionKey);

            DesignTime.AccessibilityService.SetRequiredAccessibleName(textbox, requiredTextLabel);
        }
    }
}
