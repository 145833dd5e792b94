/*
 * Converts translation data between a custom XML format, resx files and ResxItem lists.
 * ReadXmlFile and ReadResxFile both capitalize the first key character and reject keys that
 * collide afterwards. WriteResxFileWithSortedElements sorts items by key and fills an embedded
 * empty resx template through BuildResxDocument. A resx written here can be read back by
 * ReadResxFile, because every data element gets the xml:space preserve attribute that reader
 * requires.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Xml;
using System.Xml.Linq;
using Evdavex.Client.Tools.Extensions;
using Evdavex.Client.Tools.Localization.Exceptions;
using Evdavex.Security;

namespace Evdavex.Client.Tools.Localization
{
    public static class ConvertLocalizationToResxService
    {

        /// <summary>
        /// Immutable key, value and optional comment of one resx data entry.
        /// </summary>
        public class ResxItem
        {
            public ResxItem(string key, string value, string comment = null)
            {
                Key = key;
                Value = value;
                Comment = comment;
            }

            public string Key { get; private set; }

            public string Value { get; private set; }

            public string Comment { get; private set; }
        }

        

        #region XML -> IEnumerable<KeyValuePair<string, string>>

        /// <summary>
        /// Returns a dictionary from each capitalized string name to the text of its child element
        /// named after the language code.
        /// </summary>
        public static IEnumerable<KeyValuePair<string, string>> ReadXmlFile(string fullfilenameXml, string language)
        {
            if (!File.Exists(fullfilenameXml))
            {
                throw new FileNotFoundException("No xml file found", fullfilenameXml);
            }

            XDocument xmlDoc = XDocument.Load(fullfilenameXml);
            if (xmlDoc.Root == null)
            {
                throw new XmlException(string.Format("Invalid XML file {0} no root element!", fullfilenameXml));
            }

            // Single throws unless the root has exactly one supportedlanguages element; the
            // language must match one of its language id attributes.
            var supportedLanguages = xmlDoc.Root.Elements("supportedlanguages").Single().Elements("language");

            if (!supportedLanguages.Select(x => x.Attribute("id").Value).Contains(language))
            {
                throw new UnsupportedLanguageException(language);
            }

            var dicTranslation = new Dictionary<string, string>();
            // Strings without an element for the requested language are skipped, not reported.
            foreach (var stringNode in xmlDoc.Root.Elements("string"))
            {
                var translation = stringNode.Element(language);
                if (translation != null)
                {
                    // Saving resources in StringID (first character is small?! first character needs to be big!)
                    var key = stringNode.Attribute("name").Value;
                    // Only the first character is upper-cased with invariant rules, so okButton
                    // becomes OkButton and the rest stays unchanged.
                    var translationNew = new StringBuilder();
                    var characters = key.ToCharArray();
                    for (int i = 0; i < characters.Length; i++)
                    {
                        translationNew.Append(i == 0 ? char.ToUpperInvariant(characters[i]) : characters[i]);
                    }

                    key = translationNew.ToString();

                    // Keys differing only in their first letter's case, such as ok and Ok, collide
                    // here and abort the whole read.
                    if(dicTranslation.ContainsKey(key))
                    {
                        throw new Exception(string.Format("Key {0} already in Dictionary!", key));
                    }

                    var value = translation.Value;
                    dicTranslation.Add(key, value);
                }

            }

            return dicTranslation;
        }
        #endregion

        #region resx -> IEnumerable<ResxItem>

        public static IEnumerable<ResxItem> ReadResxFile(string fullfilenameResx)
        {
            var xmlDoc = XDocument.Load(fullfilenameResx);
            if (xmlDoc.Root == null)
            {
                throw new Exception(string.Format("Invalid RESX file {0} no root element!", fullfilenameResx));
            }

            var lstTranslation = new List<ResxItem>();
            // Only data elements with a non-empty name, xml:space set to preserve and a value
            // child are kept; all others are silently skipped.
            foreach (var node in xmlDoc.Root.Elements("data"))
            {
                var attributes = node.Attributes().Select(x => x.Name).ToArray();
                if(attributes.Contains("name"))
                {
                    if (attributes.Contains(XNamespace.Xml + "space"))
                    {
                        var key = node.Attribute("name").Value;
                        if (string.IsNullOrEmpty(key) || node.Attribute(XNamespace.Xml + "space").Value != "preserve")
                        {
                            continue;
                        }

                        var value = node.Element("value");
                        if (value == null)
                        { 
                            continue;   
                        }

                        // A missing comment becomes an empty string.
                        var comment = node.Element("comment");
                        var keyNew = new StringBuilder();
                        var characters = key.ToCharArray();
                        for (int i = 0; i < characters.Length; i++)
                        {
                            keyNew.Append(i == 0 ? char.ToUpperInvariant(characters[i]) : characters[i]);
                        }

                        key = keyNew.ToString();

                        // Each duplicate check scans every earlier item, and a collision after
                        // capitalization throws.
                        if(lstTranslation.Select(x => x.Key).Contains(key))
                        {
                            throw new Exception(string.Format("Key {0} already in Dictionary!", key));
                        }

                        lstTranslation.Add(new ResxItem(key, value.Value, comment != null ? comment.Value : string.Empty));

                    }
                }
            }
            return lstTranslation;
        }
        #endregion

        #region IEnumerable<ResxItem> -> resx 

        public static void WriteResxFileWithSortedElements(string fullfilenameResx, IEnumerable<ResxItem> dicTranslation, Encoding encoding)
        {
            // Sorting uses the default string comparer and is deferred until BuildResxDocument
            // enumerates the items.
            var lstResxItems = dicTranslation.OrderBy(x => x.Key);

            // Opening with append set to false overwrites any existing file.
            using (var tw = new StreamWriter(fullfilenameResx, false, encoding))
            {
                // Since the XmlWriter writes into the StreamWriter, the StreamWriter's encoding
                // decides the output bytes.
                var xwSettings = new XmlWriterSettings {Encoding = encoding, Indent = true};
                using (var xw = XmlWriter.Create(tw, xwSettings))
                {
                    BuildResxDocument(lstResxItems).WriteTo(xw);
                }
            }
        }
        #endregion


        /// <summary>
        /// Provides a XDocument which holds the resources
        /// </summary>
        /// <remarks>
        /// Resource Settings <xsd:element name="comment" type="xsd:string" minOccurs="0" msdata:Ordinal="2" /> 
        /// </remarks>
        /// <example>
        /// <data name="foo" xml:space="preserve">
        ///     <value>bar</value>
        ///     <comment>some comment</comment>
        /// </data>
        /// </example>
        internal static XDocument BuildResxDocument(IEnumerable<ResxItem> resources)
        {
            var classNamespace = typeof(ConvertLocalizationToResxService);
            // The template is an embedded resource named after this class's namespace plus
            // .EmptyResxFile, so it must be compiled into the same assembly.
            var stream = Assembly.GetAssembly(classNamespace).GetManifestResourceStream(classNamespace.Namespace + ".EmptyResxFile");   
            var xmlDoc = XDocument.Load(stream);
            // A template without a root is returned as is, with none of the items added.
            if(xmlDoc.Root == null) 
            {
                return xmlDoc;
            }

            foreach (ResxItem m in resources)
            {
                // An empty or null comment produces no comment element, and ReadResxFile turns
                // that absence back into an empty string.
                XElement data = string.IsNullOrEmpty(m.Comment)
                    ? new XElement("data", new XAttribute("name", m.Key), new XAttribute(XNamespace.Xml + "space", "preserve"), new XElement("value") { Value = m.Value })
                    : new XElement("data", new XAttribute("name", m.Key), new XAttribute(XNamespace.Xml + "space", "preserve"), new XElement("value") { Value = m.Value }, new XElement("comment") { Value = m.Comment });
                // Items are appended after the template's existing content, in the order given.
                xmlDoc.Root.Add(data);
            }
            return xmlDoc;


        }


    }
}
