namespace Evdavex.Globalization
{
    /// <summary>
    /// Gets the translation language of the translation object
    /// </summary>
    public interface ITranslationLanguageItem
    {
        /// <summary>
        /// Gets a value indicating the translation language of the translation object.
        /// </summary>
        TranslationLanguage TranslationLanguage { get; }
    }
}
