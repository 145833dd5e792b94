namespace Evdavex.Client.Office.Word
{
    using System;

    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    internal sealed class Globals
    {
        private static ThisAddIn ThisAddInValue;

        private static Microsoft.Office.Tools.Word.ApplicationFactory ApplicationFactoryValue;

        private static GlobalsRibbons RibbonsValue;

        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn
        {
            get
            {
                return ThisAddInValue;
            }
            set
            {
                if ((ThisAddInValue == null))
                {
                    ThisAddInValue = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }

        internal static Microsoft.Office.Tools.Word.ApplicationFactory Factory
        {
            get
            {
                return ApplicationFactoryValue;
            }
            set
            {
                if ((ApplicationFactoryValue == null))
                {
                    ApplicationFactoryValue = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }

        internal static GlobalsRibbons Ribbons
        {
            get
            {
                if ((RibbonsValue == null))
                {
                    RibbonsValue = new GlobalsRibbons(((Microsoft.Office.Tools.Ribbon.RibbonFactory)(Factory.GetRibbonFactory())));
                }
                return RibbonsValue;
            }
        }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    internal sealed class GlobalsRibbons : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {

        internal GlobalsRibbons(Microsoft.Office.Tools.Ribbon.RibbonFactory factory) :
                base(factory)
        {
        }
    }
}
