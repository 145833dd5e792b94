namespace Evdavex.Globalization
{
    /// <summary>
    /// Service to provide (as key, value) translations in specific language and culture.
    /// </summary>
    public interface ITranslationService
    {
        /// <summary>
        /// Translates a specified key into a value in the current language and culture.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The correct translation in language and culture</returns>
        string Translate(string key);
    }
}
