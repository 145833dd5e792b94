using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Evdavex.Client.Office.Core.MSOffice
{
    /// <summary>
    /// Static helper for getting and setting custom document properties in Office documents.
    /// </summary>
    public static class OfficeHelpers
    {
        /// <summary>
        /// Gets list of all custom document properties
        /// </summary>
        /// <param name="customProps"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetDocumentProperties(object customProps)
        {
            var files = new Dictionary<string, string>();
            // Late binding is used so that both the Word and the Excel property collections can be
            // read through the same code path.
            int cnt = System.Convert.ToInt32(GetComProperty(customProps, "Count"));
            // Office collections are 1-based, so three properties are read as Item(1) to Item(3).
            for (int i = 1; i <= cnt; i++)
            {
                var docPropCustom = GetComProperty(customProps, "Item", i);
                var value = GetComProperty(docPropCustom, "Value");
                string name = GetComProperty(docPropCustom, "Name").ToString();
                // Add throws on a duplicate name, and a property whose Value is null throws at
                // ToString.
                files.Add(name, value.ToString());
            }
            return files;
        } 
        /// <summary>
        /// Gets the Value of the specified custom document property.
        /// </summary>
        /// <param name="name">Property key to fetch value from</param>
        /// <param name="documentProperties">A microsoft OfficeDocument properties object.</param>
        /// <returns>The custom document property value to the specified name.</returns>
        public static string GetProperty(string name, DocumentProperties documentProperties)
        {
            if (documentProperties == null)
                return null;

            // Names are compared with ordinal, case-sensitive equality, and the first match is the
            // one returned.
            foreach (DocumentProperty customProperty in documentProperties)
            {
                if (customProperty.Name == name)
                {
                    // Every property type is returned as text, so a numeric property with value 5
                    // comes back as "5".
                    return customProperty.Value.ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// Removes the specified custom document property from the given property collection
        /// </summary>
        /// <param name="name">Generic given property name to be removed</param>
        /// <param name="value">Generic property value </param>
        /// <param name="documentProperties">A microsoft OfficeDocument properties object.</param>
        public static void RemoveProperty(string name, string value, DocumentProperties documentProperties)
        {
            // Only the first property with a matching name is deleted; the value argument is never
            // compared.
            foreach (DocumentProperty customProperty in documentProperties)
            {
                if (customProperty.Name == name)
                {
                    customProperty.Delete();
                    break;
                }
            }
        }

        /// <summary>
        /// Removes all Evdavex specific properties form the document.
        /// </summary>
        /// <param name="documentProperties">A microsoft OfficeDocument properties object.</param>
        public static void RemoveEvdavexProperties(DocumentProperties documentProperties)
        {
            // The prefix match is case-sensitive and culture-aware, so a name such as "evdavexX"
            // is kept.
            for (int i = documentProperties.Count; i >= 1; i--)
            {
                DocumentProperty customProperty = documentProperties[i];
                if (customProperty.Name.StartsWith("Evdavex"))
                    customProperty.Delete();
            }
        }

        /// <summary>
        /// Sets a custom document property in the current Word document's properties.
        /// </summary>
        /// <param name="name">Property key to fetch value from</param>
        /// <param name="value">Property value</param>
        /// <param name="documentProperties">A microsoft OfficeDocument properties object.</param>
        public static void SetProperty(string name, string value, DocumentProperties documentProperties)
        {
            //We delete a previously set property with such a name in any case so we dont have any old values anymore.
            foreach (DocumentProperty customProperty in documentProperties)
            {
                if (customProperty.Name == name)
                {
                    customProperty.Delete();
                    break;
                }
            }

            //afterwards we create a new property.
            documentProperties.Add(name, false, MsoDocProperties.msoPropertyTypeString, value, System.Type.Missing);
        }

        /// <summary>
        /// Reads a property of a COM object by late binding.
        /// </summary>
        /// <param name="target">The COM object</param>
        /// <param name="propertyName">Name of the property to read</param>
        /// <param name="arguments">Index arguments of the property</param>
        /// <returns>The property value</returns>
        private static object GetComProperty(object target, string propertyName, params object[] arguments)
        {
            // A null target throws here, and so does a property name the COM object does not have.
            return target.GetType().InvokeMember(propertyName, System.Reflection.BindingFlags.GetProperty, null, target, arguments);
        }
    }
}
