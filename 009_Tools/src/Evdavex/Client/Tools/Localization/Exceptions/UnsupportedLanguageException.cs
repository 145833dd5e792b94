/*
 * Signals a language absent from the XML file's supported list, keeping its code in Language.
 */
using System;

namespace Evdavex.Client.Tools.Localization.Exceptions
{
    public class UnsupportedLanguageException : Exception
    {
        public UnsupportedLanguageException(string language): base(string.Format("Language {0} not found!", language))
        {
            Language = language;
        }

        public string Language {get; private set;}
    }
}
