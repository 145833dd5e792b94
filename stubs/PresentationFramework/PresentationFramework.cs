// Stand-in for WPF's PresentationFramework (System.Windows), which Mono does not ship: only the
// types and members this project's code names, so that its WinForms paths load under Mono.
// Message boxes are shown with Windows Forms (same numeric values for buttons, icons and results).
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2, Yes = 6, No = 7 }

    public enum MessageBoxButton { OK = 0, OKCancel = 1, YesNoCancel = 3, YesNo = 4 }

    public enum MessageBoxImage { None = 0, Hand = 16, Stop = 16, Error = 16, Question = 32, Exclamation = 48, Warning = 48, Asterisk = 64, Information = 64 }

    public class Window : System.Windows.Threading.DispatcherObject
    {
    }

    public class Application : System.Windows.Threading.DispatcherObject
    {
        public static Application Current { get; private set; }
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(Window owner, string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return Show(owner, messageBoxText, caption, button, icon, MessageBoxResult.None);
        }

        public static MessageBoxResult Show(Window owner, string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult)
        {
            return (MessageBoxResult)System.Windows.Forms.MessageBox.Show(messageBoxText, caption, (System.Windows.Forms.MessageBoxButtons)button, (System.Windows.Forms.MessageBoxIcon)icon);
        }
    }
}

namespace System.Windows.Interop
{
    public sealed class WindowInteropHelper
    {
        public WindowInteropHelper(Window window)
        {
        }

        public IntPtr Handle => IntPtr.Zero;
    }
}
