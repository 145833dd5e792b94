/*
 * Loads translation tables from XML files embedded in an assembly, keyed first by language and
 * then by upper-cased key. A subclass passes the assembly and a dot-separated folder. The
 * constructor picks resources named after that folder with a Translation- prefix and an .xml
 * suffix, reads each document's TRANSLATION elements in the root's default namespace, and stores
 * one dictionary per language.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace Evdavex.Globalization
{
    public class XmlTranslationProvider : ITranslationProvider
    {
        public IDictionary<TranslationLanguage, IDictionary<string, string>> Translations { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected XmlTranslationProvider(Assembly assemblyWithTranslationFiles, string folderDotSeperated)
        {
            Translations = new Dictionary<TranslationLanguage, IDictionary<string, string>>();

            var prefix = assemblyWithTranslationFiles.GetName().Name + "." + folderDotSeperated + ".Translation-";
            IEnumerator<string> enumerator = assemblyWithTranslationFiles.GetManifestResourceNames().Where(n => n.StartsWith(prefix) && n.EndsWith(".xml")).GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    string name = enumerator.Current;
                    Stream stream = assemblyWithTranslationFiles.GetManifestResourceStream(name);
                    // For assembly App and folder Resources, App.Resources.Translation-en.xml
                    // yields the code en.
                    string languageCode = name.Replace(prefix, string.Empty).Replace(".xml", string.Empty);
                    XDocument document = XDocument.Load(stream);
                    if (document.Root != null) {
                        TranslationLanguage key = TranslationLanguageLookUpService.GetLanguage(languageCode);
                        string defaultNamespace = document.Root.Attribute(XName.Get("xmlns")).Value;
                        // Keys are upper-cased, so two keys that differ only in case make
                        // ToDictionary throw; a root without an xmlns attribute throws on Value.
                        IDictionary<string, string> dictionary = (from element in document.Descendants(XName.Get("TRANSLATION", defaultNamespace))
                        select element).ToDictionary<XElement, string, string>(element => element.Attribute((XName)"key").Value.ToUpper(), element => element.Value);
                        // Add throws if two resources map to the same language.
                        this.Translations.Add(key, dictionary);
                    }
                }
            }
            finally {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
        }
    }
}
