namespace Evdavex.Client.Office.Outlook.Properties
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute(), System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {        
        private static System.Resources.ResourceManager resourceMan;        
        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager { get { if ((resourceMan == null)) {resourceMan = new System.Resources.ResourceManager("Evdavex.Client.Office.Outlook.Properties.Resources", typeof(Resources).Assembly);}return resourceMan;} }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture { get { return resourceCulture; } set { resourceCulture = value; } }

        internal static string AlertMessage { get { return ResourceManager.GetString("AlertMessage", resourceCulture); } }

        internal static string ColorBlue { get { return ResourceManager.GetString("Color_Blue", resourceCulture); } }
        
        internal static string ColorGreen { get
            {
                return ResourceManager.GetString("Color_Green", resourceCulture);
            }
        }
        
        internal static string ColorRed { get
            {
                return ResourceManager.GetString("Color_Red", resourceCulture);
            }
        }
        
        internal static string CommandBarName { get
            {
                return ResourceManager.GetString("CommandBarName", resourceCulture);
            }
        }
        
        internal static string RibbonColorButton { get
            {
                return ResourceManager.GetString("Ribbon_ColorButton", resourceCulture);
            }
        }
        
        internal static string RibbonColorWidgetsGroup { get
            {
                return ResourceManager.GetString("Ribbon_ColorWidgetsGroup", resourceCulture);
            }
        }
        
        internal static string RibbonTipColorButton { get
            {
                return ResourceManager.GetString("RibbonTip_ColorButton", resourceCulture);
            }
        }
    }
}
