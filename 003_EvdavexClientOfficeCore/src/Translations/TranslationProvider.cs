/*
 * XML translation provider pointed at this assembly with the name "Translations";
 * TranslationService creates one and passes it to its base class.
 */
using Evdavex.Globalization;
using System.Reflection;




namespace Evdavex.Client.Office.Core.Translations
{
    public class TranslationProvider : XmlTranslationProvider
    {
        public TranslationProvider()
            : base(Assembly.GetAssembly(typeof(TranslationProvider)), "Translations")
        {

        }
    }
}
