using Evdavex.Client.Common.Service;
using Evdavex.Globalization;
using System.Windows.Forms;
using System.Globalization;
using Evdavex.Client.Common.Setting;


namespace Evdavex.Client.Office.Core.Translations
{
    public class TranslationService : Evdavex.Globalization.TranslationService
    {
       /// <summary>
       /// Supported translation languages
       /// </summary>
        private new static readonly TranslationLanguage[] SUPPORTED_LANGAUGES = new [] { TranslationLanguage.Eng };

        /// <summary>
        /// Reads the texts of this assembly's translation files; English is the fallback. The
        /// language stored in the settings wins over the input language.
        /// </summary>
        public TranslationService(ISettingsService settingsService)
            : base(new TranslationProvider(), SUPPORTED_LANGAUGES, () => CultureInfo.InstalledUICulture, () => InputLanguage.CurrentInputLanguage.Culture, CultureInfo.GetCultures(CultureTypes.NeutralCultures))
        {
            if (settingsService != null)
            {
                SetCurrentTranslationLanguage(settingsService.CurrentLanguage);
            }
        }
    }
}
