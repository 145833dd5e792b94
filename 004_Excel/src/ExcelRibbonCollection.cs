using System.CodeDom.Compiler;
using System.Diagnostics;
using Microsoft.Office.Tools.Ribbon;

[System.Diagnostics.DebuggerNonUserCodeAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
internal sealed class ExcelRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
{
    internal ExcelRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory af) : 
            base(af)
    {
    }
}
