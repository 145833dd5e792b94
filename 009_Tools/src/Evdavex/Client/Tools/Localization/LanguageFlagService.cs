/*
 * Loads flag images for translation languages from embedded PNG resources and caches them per
 * two-letter key under a lock. Each image is therefore decoded once, and the same Image instance
 * is handed to every caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using Evdavex.Globalization;

namespace Evdavex.Client.Tools.Localization
{
    public class LanguageFlagService : ILanguageFlagService
    {
        private readonly object lockObject = new object();
        /// <summary>
        /// Holds null for keys whose resource is missing, so failed lookups are cached too and
        /// never retried.
        /// </summary>
        private readonly Dictionary<string, Image> flags = new Dictionary<string, Image>();
        #region ILanguageFlagService Members

        public Image GetImage(TranslationLanguage language)
        {
            lock(lockObject)
            {
                // Other has no flag of its own and shows the English one.
                if(language == TranslationLanguage.Other)
                {
                    language = TranslationLanguage.Eng;
                }

                string language2Letter = TranslationLanguageLookUpService.Get2LetterKey(language == TranslationLanguage.Other ? TranslationLanguage.Eng : language, "en");
                if (!flags.ContainsKey(language2Letter))
                {
                    Assembly asm = Assembly.GetAssembly(typeof(LanguageFlagService));
                    // For an assembly named A and key k the resource name is
                    // A.Localization.Flags.k.png.
                    var listOfNames = new List<string>(){asm.GetName().Name, "Localization", "Flags"};

                    string flagName = string.Join(".", listOfNames) + "." + language2Letter + ".png";
                    Stream stream = asm.GetManifestResourceStream(flagName);
                    Bitmap image = (stream != null) ? new Bitmap(stream) : null;
                    // The add happens under the same lock as the check above, so concurrent first
                    // calls cannot add the key twice.
                    flags.Add(language2Letter, image);
                }

                return flags[language2Letter];
            }
        }

        /// <summary>
        /// The Flag properties are shortcuts that share GetImage's cache.
        /// </summary>
        public Image FlagEng
        {
            get
            {
                return GetImage(TranslationLanguage.Eng);
            }
        }

        public Image FlagDeu
        {
            get
            {
                return GetImage(TranslationLanguage.Deu);
            }
        }

        public Image FlagFra
        {
            get
            {
                return GetImage(TranslationLanguage.Fra);
            }
        }

        public Image FlagPor
        {
            get
            {
                return GetImage(TranslationLanguage.Por);
            }
        }

        public Image FlagSpa
        {
            get
            {
                return GetImage(TranslationLanguage.Spa);
            }
        }

        public Image FlagIta
        {
            get
            {
                return GetImage(TranslationLanguage.Ita);
            }
        }

        #endregion
    }
}
