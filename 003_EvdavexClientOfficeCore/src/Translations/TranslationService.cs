using Evdavex.Client.Common.Service;
using Evdavex.Globalization;
using System.Windows.Forms;


namespace Evdavex.Client.Office.Core.Translations
{
    public class TranslationService : Evdavex.Globalization.TranslationService
    {
       /// <summary>
       /// Supported translation languages
       /// </summary>
        private new static readonly TranslationLanguage[] SUPPORTED_LANGAUGES = new [] { TranslationLanguage.English };
    }
}
