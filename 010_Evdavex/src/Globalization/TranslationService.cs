using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Evdavex.Globalization
{
    public abstract class TranslationService : ITranslationService, ITranslationSettingsService
    {
        /// <summary>
        /// This prefix is show if exchange service try to find a string and found nothing.
        /// </summary>
        public const string PrefixUntranslated = "UNTRANSLATED_";

        private readonly ITranslationProvider _translationProvider;
        /// <summary>
        /// Order matters: the first entry is the default language and the first to be tried when a
        /// key is missing.
        /// </summary>
        private readonly IEnumerable<TranslationLanguage> _fallbackCultures;
        private readonly Func<CultureInfo> _funcGetOperationSystemLanguage;
        private readonly Func<CultureInfo> _funcGetCurrentInputLanguage;
        private readonly IEnumerable<CultureInfo> _availableCultureInfos;
        private readonly Action<string> _funcLogging;

        /// <summary>
        /// Always one of the supported languages or the first fallback after any call to
        /// SetCurrentTranslationLanguage.
        /// </summary>
        private TranslationLanguage _currentLanguage;

        /// <summary>
        /// Initializes a new instance of the <see cref="TranslationService"/> class.
        /// </summary>
        /// <param name="translationProvider">The translation provider.</param>
        /// <param name="fallbackLanguages">The fallback LCID.</param>
        /// <param name="funcGetOperationSystemLanguage">The function for get operation system language from underground.</param>
        /// <param name="funcGetCurrentInputLanguage">The function for get operation current input language from underground.</param>
        /// <param name="availableCultureInfos">All cultures for display langauge name.</param>
        /// <param name="funcLogging">The function for the output debug informations.</param>
        /// <exception cref="System.ArgumentNullException">translationProvider or fallbackLanguages is null!</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected TranslationService(ITranslationProvider translationProvider, TranslationLanguage[] fallbackLanguages, Func<CultureInfo> funcGetOperationSystemLanguage, Func<CultureInfo> funcGetCurrentInputLanguage, IEnumerable<CultureInfo> availableCultureInfos, Action<string> funcLogging = null)
        {
            if (translationProvider == null)
            {
                throw new ArgumentNullException("translationProvider");
            }

            if (fallbackLanguages == null)
            {
                throw new ArgumentNullException("fallbackLanguages");
            }

            _translationProvider = translationProvider;
            // The array is kept by reference, so the caller must not change it after construction.
            _fallbackCultures = fallbackLanguages;
            _funcGetOperationSystemLanguage = funcGetOperationSystemLanguage;
            _funcGetCurrentInputLanguage = funcGetCurrentInputLanguage;
            _availableCultureInfos = availableCultureInfos;
            _funcLogging = funcLogging;

            // validation: alls fallbacks must exist as translations
            // ReSharper disable once LoopCanBeConvertedToQuery
            // ReSharper disable once PossibleMultipleEnumeration
            foreach (var c in fallbackLanguages.Where(c => !SupportedCultures.Contains(c)))
            {
                // ReSharper disable once PossibleMultipleEnumeration
                throw new TranslationException(c, SupportedCultures);
            }

            // initial language
            SetCurrentTranslationLanguage(TranslationLanguage.InputLanguage);
        }

        /// <summary>
        /// Gets an <see cref="T:System.Collections.Generic.IEnumerable`1"/> that contains all supported cultures.
        /// </summary>
        /// <value>an <see cref="T:System.Collections.Generic.IEnumerable`1"/> that contains all supported cultures.</value>
        /// <remarks>In the default implementation get the cultures from the translation provider.</remarks>
        public IEnumerable<TranslationLanguage> SupportedCultures
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Sorted by enum member name, not native name, so the order is stable no matter
                // which display language is active. The query runs again against the provider on
                // every access.
                return _translationProvider.Translations.Select(t => t.Key).OrderBy(l => Enum.GetName(typeof(TranslationLanguage), l));
            }
        }

        /// <summary>Gets the fallback language.</summary>
        public TranslationLanguage FallbackLanguage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fallbackCultures.FirstOrDefault(); }
        }

        /// <summary>
        /// Gets the current culture.
        /// </summary>
        /// <value>The current culture.</value>
        public TranslationLanguage CurrentCulture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _currentLanguage; }
        }

        /// <summary>
        /// Find the current translation language for combo group this language with the fallback languages.
        /// </summary>
        /// <param name="twoLetterISOLanguageName">the wanted two letter ISO language name.</param>
        /// <param name="supportedCultures">The supported cultures.</param>
        /// <param name="fallbackCultures">The fallback cultures.</param>
        /// <param name="selectedCultureInfo">if set to <c>true</c> [the cultureInfo founded].</param>
        /// <returns>return true if the requested language is one of the supported cultures</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FindCurrentTranslationLanguage(string twoLetterISOLanguageName,
            IEnumerable<TranslationLanguage> supportedCultures, IEnumerable<TranslationLanguage> fallbackCultures, out TranslationLanguage selectedCultureInfo)
        {
            // ReSharper disable once PossibleMultipleEnumeration
            var found = false;
            // The first fallback is the preselected result, so a language that is not supported
            // still leaves a usable current language; when the fallback list is empty this is the
            // enum default.
            selectedCultureInfo = fallbackCultures.FirstOrDefault();
            // ReSharper disable once PossibleMultipleEnumeration
            foreach (var supportedCulture in supportedCultures.Where(supportedCulture =>
                supportedCulture == TranslationLanguageLookUpService.GetLanguage(twoLetterISOLanguageName)))
            {
                selectedCultureInfo = supportedCulture;
                found = true;
                break;
            }

            // Returns false when nothing matched, even though the out value then holds the first
            // fallback.
            return found;
        }

        /// <summary>
        /// Sets the current translation language with a well culture (other as the operation system knows).
        /// </summary>
        /// <param name="wishedLanguage">The requested language.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetCurrentTranslationLanguage(TranslationLanguage wishedLanguage)
        {
            string cultureName;

            switch (wishedLanguage)
            {
                case TranslationLanguage.OperationSystem:
                    // The function is invoked without a null check, so choosing this option
                    // requires the operating-system language function to have been passed in.
                    cultureName = _funcGetOperationSystemLanguage().TwoLetterISOLanguageName;
                    break;

                case TranslationLanguage.InputLanguage:
                    // The constructor always ends up here, so the current-input-language function
                    // must be non-null, or construction fails.
                    cultureName = _funcGetCurrentInputLanguage().TwoLetterISOLanguageName;
                    break;

                default:
                    // Explicit languages go through their two-letter key, with "en" passed to the
                    // lookup as well, and are then matched against the supported set exactly like
                    // the system and input languages.
                    cultureName = TranslationLanguageLookUpService.Get2LetterKey(wishedLanguage, "en");
                    break;
            }

            // ReSharper disable once PossibleMultipleEnumeration
            return FindCurrentTranslationLanguage(cultureName, this.SupportedCultures,
                _fallbackCultures, out _currentLanguage);
        }

        /// <summary>
        /// Gets the languages that are supported.
        /// </summary>
        /// <returns>The languages that are supported.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<string> GetSupportedCulturesAsNativeName()
        {
            return GetNamesFromCultureEnum(SupportedCultures);
        }

        /// <summary>
        /// Gets the fallback languages that are supported.
        /// </summary>
        /// <returns>The languages that are supported.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<string> GetFallbackCulturesAsNativeName()
        {
            return GetNamesFromCultureEnum(_fallbackCultures);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<string> GetNamesFromCultureEnum(IEnumerable<TranslationLanguage> supportedLanguages)
        {
            // Sorted alphabetically by native name, so the positions do not line up with
            // SupportedCultures.
            return supportedLanguages.Select(c => c.GetTranslationLanguageNativeName(_availableCultureInfos)).OrderBy(p => p);
        }

        /// <summary>
        /// Removes LF and CR.
        /// </summary>
        /// <param name="c">The change string.</param>
        /// <returns>A cleaned up string.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string RemoveLfAndCr(string c)
        {
            // Turns the two-character sequence backslash-n stored in translation texts into the
            // platform line break, so "A\nB" becomes A, newline, B. Real CR or LF characters
            // already in the text are left as they are.
            return c.Replace(@"\n", Environment.NewLine);
        }

        /// <summary>
        /// Returns the translation for the specified translation key
        /// </summary>
        /// <param name="key">The translation key to lookup</param>
        /// <returns>
        /// The translation for the specified translation key
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Evdavex.StyleCopRules.EvdavexRules", "BL1451:MethodTooLong30", Justification = "Reviewed. Suppression is OK here.")]
        public string Translate(string key)
        {
            // Keys are looked up in upper case, so the provider dictionaries must store upper-case
            // keys. "Save" and "SAVE" find the same text. A null key throws here.
            var upperKey = key.ToUpper();
            if (CurrentCulture == TranslationLanguage.Key)
            {
                // With no resolved language the upper-cased key itself is shown instead of the
                // untranslated marker.
                return upperKey;
            }

            // The indexer expects the provider to hold a dictionary for the current language.
            // Selection only picks supported languages or the first fallback, and the constructor
            // checked that fallbacks are supported.
            var contains = _translationProvider.Translations[CurrentCulture].ContainsKey(upperKey);

            if (contains)
            {
                return RemoveLfAndCr(_translationProvider.Translations[CurrentCulture][upperKey]);
            }

            // Fallbacks are tried in the order they were passed in, and the first one holding the
            // key wins. A log line is written before each attempt.
            foreach (var c in _fallbackCultures)
            {
                if (_funcLogging != null)
                {
                    _funcLogging(string.Format("TranslationService: Key [ {0} ] not found! Know try fallback language '{1}'", upperKey, c));
                }

                contains = _translationProvider.Translations[c].ContainsKey(upperKey);
                if (!contains)
                {
                    continue;
                }

                var ret = RemoveLfAndCr(_translationProvider.Translations[c][upperKey]);
                return ret;
            }

            if (_funcLogging != null)
            {
                _funcLogging(string.Format("TranslationService: Key [ {0} ] not found! Key will prefixed with '{1}'", upperKey, PrefixUntranslated));
            }

            // The prefix is added to the caller's key in its original casing, not the upper-cased
            // one, so "Save" becomes "UNTRANSLATED_Save".
            return PrefixUntranslated + key;
        }
    }
}
