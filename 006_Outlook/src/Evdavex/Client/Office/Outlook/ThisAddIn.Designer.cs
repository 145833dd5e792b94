using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using System.CodeDom.Compiler;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;

namespace Evdavex.Client.Office.Outlook
{
    [DebuggerNonUserCode(), GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    internal sealed class Globals
    {
        private static Microsoft.Office.Tools.Outlook.Factory _factory;

        private static ThisAddIn _ThisAddIn;

        private static OutlookRibbonCollection _ribbons;

        private static OutlookFormRegionCollection _formRegions;

        private Globals()
        {
        }

        internal static ThisAddIn AddIn
        {
            get
            {
                return _ThisAddIn;
            }
            set
            {
                if (_ThisAddIn == null)
                {
                    _ThisAddIn = value;
                }
                else
                {
                    throw new NotSupportedException();
                }
            }
        }

        internal static Microsoft.Office.Tools.Outlook.Factory Factory
        {
            get
            {
                return _factory;
            }
            set
            {
                if (_factory == null)
                {
                    _factory = value;
                }
                else
                {
                    throw new NotSupportedException();
                }
            }
        }

        internal static OutlookRibbonCollection Ribbons
        { get
            {
                if (_ribbons == null)
                {
                    _ribbons = new OutlookRibbonCollection(((Microsoft.Office.Tools.Factory)_factory).GetRibbonFactory());
                }
                return _ribbons;
            }
        }

        internal static OutlookFormRegionCollection FormRegions
        { get
            {
                if (_formRegions == null)
                {
                    _formRegions = new OutlookFormRegionCollection(_ThisAddIn.GetFormRegions());
                }
                return _formRegions;
            }
        }
    }
}

[DebuggerNonUserCode(), GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
internal sealed class OutlookRibbonCollection : RibbonCollectionBase
{
    internal OutlookRibbonCollection(RibbonFactory cj)
        : base(cj)
    {
    }

    internal OutlookRibbonCollection this[Inspector inspector]
    { [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Generated code.")] get
        { return base.GetRibbonContextCollection<OutlookRibbonCollection>(inspector); }
    }

    internal OutlookRibbonCollection this[Explorer explorer]
    { [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Generated code.")] get
        { return base.GetRibbonContextCollection<OutlookRibbonCollection>(explorer); }
    }
}

[DebuggerNonUserCode()]
internal sealed class OutlookFormRegionCollection : FormRegionCollectionBase
{
    public OutlookFormRegionCollection(IList<IFormRegion> formRegions)
        : base(formRegions)
    {
    }

    internal WindowFormRegionCollection this[Explorer explorer]
    {
        get
        {
            return (WindowFormRegionCollection)Evdavex.Client.Office.Outlook.Globals.AddIn.GetFormRegions(explorer, typeof(WindowFormRegionCollection));
        }
    }

    internal WindowFormRegionCollection this[Inspector inspector]
    {
        get
        {
            return (WindowFormRegionCollection)Evdavex.Client.Office.Outlook.Globals.AddIn.GetFormRegions(inspector, typeof(WindowFormRegionCollection));
        }
    }
}

[DebuggerNonUserCode()]
internal sealed class WindowFormRegionCollection : FormRegionCollectionBase
{
    public WindowFormRegionCollection(IList<IFormRegion> formRegions)
        : base(formRegions)
    {
    }
}
