// Stand-in for Microsoft Office's shared library office.dll (Microsoft.Office.Core): only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTriStateMixed = -2,
        msoTrue = -1,
        msoFalse = 0,
    }

    public enum MsoDocProperties
    {
        msoPropertyTypeString = 4,
    }

    /// <summary>Ribbon callback interface a COM add-in hands to Office; Office asks it for the ribbon XML.</summary>
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    /// <summary>The ribbon control Office passes to every callback.</summary>
    public interface IRibbonControl
    {
        string Id { get; }
        object Context { get; }
        string Tag { get; }
    }

    /// <summary>The loaded ribbon, handed to the onLoad callback.</summary>
    public interface IRibbonUI
    {
        void InvalidateControl(string ControlID);
    }

    /// <summary>A document's built-in or custom property collection (kept per document, 1-based like COM).</summary>
    public class DocumentProperties : IEnumerable
    {
        private readonly List<DocumentProperty> items = new List<DocumentProperty>();
        private readonly Action changed;

        internal DocumentProperties(Action changed)
        {
            this.changed = changed ?? (() => { });
        }

        public int Count
        {
            get { lock (items) return items.Count; }
        }

        /// <summary>By 1-based number or by name, as Office does.</summary>
        public DocumentProperty this[object Index]
        {
            get
            {
                lock (items)
                {
                    var name = Index as string;
                    var found = name != null
                        ? items.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                        : (Convert.ToInt32(Index) >= 1 && Convert.ToInt32(Index) <= items.Count ? items[Convert.ToInt32(Index) - 1] : null);
                    if (found == null)
                        throw new ArgumentException("Invalid document property: " + Index);
                    return found;
                }
            }
        }

        public DocumentProperty Add(string Name, bool LinkToContent, [Optional] object Type, [Optional] object Value, [Optional] object LinkSource)
        {
            lock (items)
            {
                if (items.Any(p => string.Equals(p.Name, Name, StringComparison.OrdinalIgnoreCase)))
                    throw new ArgumentException("A document property named '" + Name + "' already exists.");
                var property = new DocumentProperty(this, Name, Value is Missing ? null : Value);
                items.Add(property);
                changed();
                return property;
            }
        }

        public IEnumerator GetEnumerator()
        {
            // A snapshot, so a property can be deleted while the collection is enumerated.
            lock (items) return items.ToList().GetEnumerator();
        }

        internal void Set(string name, object value)
        {
            lock (items)
            {
                var property = items.FirstOrDefault(p => p.Name == name);
                if (property == null)
                    items.Add(new DocumentProperty(this, name, value));
                else
                    property.SetValue(value);
            }
        }

        internal void Remove(DocumentProperty property)
        {
            lock (items) items.Remove(property);
            changed();
        }

    }

    public class DocumentProperty
    {
        private readonly DocumentProperties owner;
        private object value;

        internal DocumentProperty(DocumentProperties owner, string name, object value)
        {
            this.owner = owner;
            Name = name;
            this.value = value;
        }

        public string Name { get; }

        public object Value
        {
            get { return value; }
        }

        public void Delete()
        {
            owner.Remove(this);
        }

        internal void SetValue(object newValue)
        {
            value = newValue;
        }
    }

    /// <summary>The COM add-ins registered with the host application.</summary>
    public class COMAddIns : IEnumerable
    {
        private readonly List<COMAddIn> items = new List<COMAddIn>();

        /// <summary>Host side: registers an add-in with the application.</summary>
        public COMAddIn Add(string description, bool connect)
        {
            var addIn = new COMAddIn { Description = description, Connect = connect };
            lock (items) items.Add(addIn);
            return addIn;
        }

        public IEnumerator GetEnumerator()
        {
            lock (items) return items.ToList().GetEnumerator();
        }
    }

    public class COMAddIn
    {
        public string Description { get; set; }

        public bool Connect { get; set; }
    }

    /// <summary>A command bar button (the project only declares fields of this type).</summary>
    public class CommandBarButton
    {
    }
}

namespace stdole
{
    /// <summary>OLE picture (IPictureDisp), as returned by AxHost.GetIPictureDispFromPicture.</summary>
    [ComImport]
    [Guid("7BF80981-BF32-101A-8BBB-00AA00300CAB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPictureDisp
    {
    }
}
