using System.Collections.Generic;

namespace Evdavex.Globalization
{
    /// <summary>
    /// Provides translations for library users.
    /// </summary>
    public interface ITranslationProvider
    {
        /// <summary>
        /// Translations
        /// </summary>
        IDictionary<TranslationLanguage, IDictionary<string, string>> Translations { get; }
    }
}
