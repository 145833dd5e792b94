/*
 * Checks translation lookup from XML resources embedded in the test assembly.
 * TestTranslationProvider points XmlTranslationProvider at the Foundation.TestData resource
 * prefix. TestTranslationService passes one culture function returning "en", another returning the
 * given input language, and the neutral cultures as the available set. The tests cover picking the
 * current language from the input culture, fallback and marking for missing keys, rejecting a
 * fallback with no translations, and the static lookups between language codes and
 * TranslationLanguage values.
 */
using System;
using System.Globalization;
using System.Reflection;
using Evdavex.Globalization;
using Xunit;

namespace Evdavex.Tests.Foundation
{
    /// <summary>Reads Foundation/TestData/Translation-*.xml, embedded in this assembly.</summary>
    public class TestTranslationProvider : XmlTranslationProvider
    {
        /// <summary>
        /// GetExecutingAssembly runs inside this constructor, so it names the test assembly that
        /// holds the XML files.
        /// </summary>
        public TestTranslationProvider() : base(Assembly.GetExecutingAssembly(), "Foundation.TestData") { }
    }

    public class TestTranslationService : TranslationService
    {
        public TestTranslationService(string inputLanguage, params TranslationLanguage[] fallbacks)
            : base(new TestTranslationProvider(), fallbacks, () => new CultureInfo("en"), () => new CultureInfo(inputLanguage), CultureInfo.GetCultures(CultureTypes.NeutralCultures))
        {
        }
    }

    public class TranslationTests
    {
        [Fact]
        public void TranslatesAKeyInTheInputLanguage()
        {
            // Input language "de" with English as fallback. German is expected to become current,
            // and keys are read from the German file.
            var service = new TestTranslationService("de", TranslationLanguage.Eng);

            Assert.Equal(TranslationLanguage.Deu, service.CurrentCulture);
            Assert.Equal("Speichern", service.Translate("save"));
        }

        [Fact]
        public void MissingKeysFallBackThenAreMarkedUntranslated()
        {
            var service = new TestTranslationService("de", TranslationLanguage.Eng);

            // A value spanning two lines comes back joined with Environment.NewLine. A key found
            // in no language comes back as its name prefixed with "UNTRANSLATED_".
            Assert.Equal("First" + Environment.NewLine + "Second", service.Translate("Two_Lines"));
            Assert.Equal("UNTRANSLATED_NoSuchKey", service.Translate("NoSuchKey"));

            // An unsupported language leaves the first fallback selected.
            Assert.False(service.SetCurrentTranslationLanguage(TranslationLanguage.Fra));
            Assert.Equal(TranslationLanguage.Eng, service.CurrentCulture);
        }

        [Fact]
        public void AFallbackWithoutTranslationsIsRejected()
        {
            // The constructor is expected to throw as soon as a fallback language has no
            // translations.
            Assert.Throws<TranslationException>(() => new TestTranslationService("de", TranslationLanguage.Ita));
        }

        [Fact]
        public void LanguageCodesAreLookedUp()
        {
            // Lookup ignores case and accepts two- and three-letter codes. An unknown two-letter
            // code gives Invalid, while an empty code and a four-letter code throw. Invalid maps
            // back to "en".
            Assert.Equal(TranslationLanguage.Deu, TranslationLanguageLookUpService.GetLanguage("DE"));
            Assert.Equal(TranslationLanguage.Deu, TranslationLanguageLookUpService.GetLanguage("deu"));
            Assert.Equal(TranslationLanguage.Invalid, TranslationLanguageLookUpService.GetLanguage("xx"));
            Assert.Equal("fra", TranslationLanguageLookUpService.Get3LetterKey(TranslationLanguage.Fra));
            Assert.Equal("en", TranslationLanguageLookUpService.Get2LetterKey(TranslationLanguage.Invalid));
            Assert.Throws<ArgumentNullException>(() => TranslationLanguageLookUpService.GetLanguage(""));
            Assert.Throws<ArgumentOutOfRangeException>(() => TranslationLanguageLookUpService.GetLanguage("engl"));
        }
    }
}
