namespace Evdavex.Client.Office.Powerpoint
{
    using System;

    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    internal sealed class Globals
    {
        private static ThisAddIn ThisAddInValue;

        private static Microsoft.Office.Tools.Factory FactoryValue;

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

        internal static Microsoft.Office.Tools.Factory Factory
        {
            get
            {
                return FactoryValue;
            }
            set
            {
                if ((FactoryValue == null))
                {
                    FactoryValue = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
    }
}
