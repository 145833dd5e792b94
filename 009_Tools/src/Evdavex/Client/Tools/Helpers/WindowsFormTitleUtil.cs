using Evdavex.Globalization;

namespace Evdavex.Client.Tools.Helpers
{
    /// <summary>
    /// Builds dialog titles by translating both a title pattern and a dialog name, then inserting
    /// the translated name into the pattern.
    /// </summary>
    public static class WindowsFormTitleUtil
    {
        /// <summary>
        /// Gets the Windows Form title formatted with the translated title pattern.
        /// </summary>
        /// <param name="translationService">The translation service.</param>
        /// <param name="textkeyDialogTitlePattern">The textkey dialog title pattern.</param>
        /// <param name="textkeyDialogName">The textkey dialog name.</param>
        /// <returns>A new well formatted title.</returns>
        public static string GetTitle(ITranslationService translationService, string textkeyDialogTitlePattern, string textkeyDialogName)
        {
            // The translated pattern must contain a {0} placeholder for the name; a stray brace in
            // the translation makes string.Format throw.
            return string.Format(translationService.Translate(textkeyDialogTitlePattern), translationService.Translate(textkeyDialogName));
        }
    }
}
