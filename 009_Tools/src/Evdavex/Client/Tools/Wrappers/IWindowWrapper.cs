using System.Windows.Forms;
namespace Evdavex.Client.Tools.Wrappers
{
    /// <summary>
    /// WindowWrapper interface.
    /// </summary>
    public interface IWindowWrapper : IWin32Window
    {
        /// <summary>
        /// Gets the Owner property of the current wrapper instance.
        /// </summary>
        object Owner { get; }
    }
}
