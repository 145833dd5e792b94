/*
 * Turns TranslationLanguage values into display text taken from native culture names. The
 * extension method finds a matching CultureInfo among the cultures the caller passes in, by
 * comparing two-letter codes from TranslationLanguageLookUpService. When no culture matches, it
 * falls back to the upper-cased enum name. TranslationLanguageItem instead builds its culture once
 * in its constructor and shows that culture's native name in ToString. TranslationException
 * formats a message naming a fallback language and the sorted list of supported languages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using Evdavex.Common;

namespace Evdavex.Globalization
{
    public class TranslationException : Exception
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TranslationException(TranslationLanguage fallback, IEnumerable<TranslationLanguage> supportedLanguages) :
            base(
                string.Format("The fallback language [ {0} ] was not part of the supported languages [ {1} ]",
                    fallback,
                    String.Join(", ", supportedLanguages.OrderBy(l => Enum.GetName(typeof(TranslationLanguage), l))
                )))
        {

        }
    } 
   
    public static class TranslationLanguageExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTranslationLanguageNativeName(this TranslationLanguage language, IEnumerable<CultureInfo> availableCultureInfos)
        {
            // Unknown skips the culture lookup and is shown as its upper-cased enum name.
            if ( language == TranslationLanguage.Unknown )
            {
                var languageName = Enum.GetName(typeof (TranslationLanguage), language);
                return ( languageName != null ) ? languageName.ToUpper() : string.Empty;
            }

            // GetCultureInfo returns null when no available culture matches, so the upper-cased enum name is shown instead.
            var cultureInfo = language.GetCultureInfo(availableCultureInfos);
            if ( cultureInfo == null )
            {
                // Enum.GetName returns null for a value the enum does not define, so such a value
                // yields an empty string here.
                var fallbackName = Enum.GetName(typeof (TranslationLanguage), language);
                return ( fallbackName != null ) ? fallbackName.ToUpper() : string.Empty;
            }
            // The matched culture's NativeName is passed through FirstCharToUpper, the same
            // formatting ToString uses below.
            return cultureInfo.NativeName.FirstCharToUpper();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static CultureInfo GetCultureInfo(this TranslationLanguage language, IEnumerable < CultureInfo > availableCultureInfos)
        {
            var iso2LetterLanguageCode = TranslationLanguageLookUpService.Get2LetterKey(language, "en");

            // The comparison ignores case, and when several cultures share the code the first in
            // sequence order wins. An empty sequence yields null, which the caller handles.
            return availableCultureInfos.FirstOrDefault(ci => string.Equals(ci.TwoLetterISOLanguageName, iso2LetterLanguageCode, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class TranslationLanguageItem : ITranslationLanguageItem
    {
        private TranslationLanguage _translationLanguage;
        private readonly CultureInfo _cultureInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TranslationLanguageItem(TranslationLanguage language)
        {
            this.TranslationLanguage = language;
            // The culture is resolved once, here. new CultureInfo throws CultureNotFoundException
            // when the key names no culture, so construction fails for such a language instead of
            // deferring the failure.
            this._cultureInfo = new CultureInfo(TranslationLanguageLookUpService.Get2LetterKey(language, "en"));
        }

        public TranslationLanguage TranslationLanguage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._translationLanguage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this._translationLanguage = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // This uses the culture fixed in the constructor, not one looked up from a caller's
            // list.
            return _cultureInfo.NativeName.FirstCharToUpper();
        }
    }

    /// <summary>
    /// One language with its two- and three-letter codes, as listed by
    /// TranslationLanguageLookUpService.
    /// </summary>
    public class TranslationLanguageLookUpItem
    {
        private readonly TranslationLanguage _translationLanguage;
        private readonly string _twoLetterISOLanguageName;
        private readonly string _threeLetterISOLanguageName;

        /// <summary>
        /// Leaves the language at the enum's zero value and both codes null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TranslationLanguageLookUpItem() 
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TranslationLanguageLookUpItem(TranslationLanguage translationLanguage, string twoLetterISOLanguageName, string threeLetterISOLanguageName)
        {
            this._translationLanguage = translationLanguage;
            this._twoLetterISOLanguageName = twoLetterISOLanguageName;
            this._threeLetterISOLanguageName = threeLetterISOLanguageName;
        }

        public TranslationLanguage TranslationLanguage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._translationLanguage;
            }
        }

        public string TwoLetterISOLanguageName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._twoLetterISOLanguageName;
            }
        }

        public string ThreeLetterISOLanguageName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._threeLetterISOLanguageName;
            }
        }
    }

}
