using System;
using Evdavex.Client.Common.Constants;
using Microsoft.Office.Interop.Outlook;

namespace Evdavex.Client.Office.Core.Util
{
    /// <summary>
    /// Reads and writes the add-in's MAPI properties and the body of Outlook items (mails,
    /// appointments, tasks). A property name without a schema ("EvdavexID") is taken as one of
    /// the add-in's named properties (<see cref="MailProperties.SchemaPath"/>).
    /// </summary>
    public static class ItemHelper
    {
        /// <summary>
        /// Returns the property value, or the default when the item does not carry it or it does
        /// not convert to the type of the default.
        /// </summary>
        public static T GetProperty<T>(object item, string name, T defaultValue)
        {
            try
            {
                object value = ((dynamic)item).PropertyAccessor.GetProperty(GetSchemaName(name));
                if (value is T)
                {
                    return (T)value;
                }

                return value == null ? defaultValue : (T)Convert.ChangeType(value, typeof(T));
            }
            catch (System.Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Sets the property; with <paramref name="save"/> the item is saved afterwards.
        /// </summary>
        public static void SetProperty(this object item, string name, object value, bool save = false)
        {
            dynamic outlookItem = item;
            outlookItem.PropertyAccessor.SetProperty(GetSchemaName(name), value);
            if (save)
            {
                outlookItem.Save();
            }
        }

        /// <summary>
        /// Removes the property; an item without it is left as it is.
        /// </summary>
        public static void RemoveProperty(object item, string name)
        {
            try
            {
                ((dynamic)item).PropertyAccessor.DeleteProperty(GetSchemaName(name));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Removes every property of the add-in from the item.
        /// </summary>
        public static void RemoveAllEvdavexProperties(object item)
        {
            foreach (var property in MailProperties.AllProperties)
            {
                RemoveProperty(item, property);
            }
        }

        /// <summary>
        /// The HTML body of an HTML mail, otherwise the plain text body.
        /// </summary>
        public static string GetBody(object item)
        {
            dynamic outlookItem = item;
            return IsHtml(outlookItem) ? (string)outlookItem.HTMLBody : (string)outlookItem.Body;
        }

        /// <summary>
        /// Sets the HTML body of an HTML mail, otherwise the plain text body.
        /// </summary>
        public static void SetBody(object item, string body)
        {
            dynamic outlookItem = item;
            if (IsHtml(outlookItem))
            {
                outlookItem.HTMLBody = body;
            }
            else
            {
                outlookItem.Body = body;
            }
        }

        private static bool IsHtml(dynamic outlookItem)
        {
            var mailItem = outlookItem as MailItem;
            return mailItem != null && mailItem.BodyFormat == OlBodyFormat.olFormatHTML;
        }

        private static string GetSchemaName(string name)
        {
            return name.StartsWith("http", StringComparison.OrdinalIgnoreCase) ? name : MailProperties.SchemaPath + name;
        }
    }
}
