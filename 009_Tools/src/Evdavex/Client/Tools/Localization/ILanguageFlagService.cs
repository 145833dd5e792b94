using System.Drawing;
using Evdavex.Globalization;

namespace Evdavex.Client.Tools.Localization
{
    /// <summary>
    /// Helper for flags used for Language-Dropdown-Box.
    /// </summary>
    public interface ILanguageFlagService
    {
        /// <summary>
        /// Gets the image.
        /// </summary>
        /// <param name="language">The current language.</param>
        /// <returns>Image corresponding to the language.</returns>
        Image GetImage(TranslationLanguage language);

        /// <summary>
        /// Gets the image english.
        /// </summary>
        Image FlagEng { get; }

        /// <summary>
        /// Gets the image german.
        /// </summary>
        Image FlagDeu { get; }

        /// <summary>
        /// Gets the image french.
        /// </summary>
        Image FlagFra { get; }

        /// <summary>
        /// Gets the image portugiese.
        /// </summary>
        Image FlagPor { get; }

        /// <summary>
        /// Gets the image spanish.
        /// </summary>
        Image FlagSpa { get; }

        /// <summary>
        /// Gets the image italian.
        /// </summary>
        Image FlagIta { get; }
    }
}
