using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Microsoft.Office.Tools.Excel;

[System.Diagnostics.DebuggerNonUserCodeAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
internal sealed class OfficeAddInHost
{
   private static global::Evdavex.Client.Office.Excel.ThisAddIn addIn;

   private static global::Microsoft.Office.Tools.Excel.ApplicationFactory appFactory;

   private static global::ExcelRibbonCollection ribbonCollection;

   private OfficeAddInHost()
   {
   }

  internal static Evdavex.Client.Office.Excel.ThisAddIn AddIn
  {
   get
   {
    return addIn;
   }
   set
   {
    if ((addIn == null))
    {
     addIn = value;
    }
    else
    {
     throw new System.NotSupportedException();
    }
   }
  }

  internal static Microsoft.Office.Tools.Excel.ApplicationFactory AppFactory
  {
   get
   {
    return appFactory;
   }
   set
   {
    if ((appFactory == null))
    {
     appFactory = value;
    }
    else
    {
     throw new System.NotSupportedException();
    }
   }
  }

  internal static ExcelRibbonCollection RibbonCollection
  {
      get
      {
        if ((ribbonCollection == null))
        {
          ribbonCollection = new ExcelRibbonCollection(appFactory.GetRibbonFactory());
        }
        return ribbonCollection;
      }
  }
}
