using System.Collections.Generic;

namespace Evdavex.Globalization
{
    /// <summary>
    /// Settings for translations
    /// </summary>
    public interface ITranslationSettingsService
    {
        /// <summary>
        /// Gets the current translation language.
        /// </summary>
        TranslationLanguage CurrentCulture { get; }

        /// <summary>
        /// Gets the supported translation languages without the <see cref="TranslationLanguage.OperationSystem"/> language.
        /// Please give this to the end user for selection.
        /// "supportedCultures" in config parameter
        /// </summary>
        IEnumerable<TranslationLanguage> SupportedCultures { get; }

        /// <summary>
        /// Gets the fallback language.
        /// "fallbackLanguage" in config parameter
        /// </summary>
        TranslationLanguage FallbackLanguage { get; }
    }
}
