using System;
using System.Windows.Input;

namespace Evdavex.Client.Office.Core.Commands
{
    /// <summary>
    /// Provides the ability to create simple commands.
    /// </summary>
    public class SimpleCommand : ICommand
    {
        /// <summary>
        /// Gets or sets a method that will be executed, when the <see cref="SimpleCommand"/> is executed.
        /// </summary>
        public Action<object> ExecuteDelegate { get; set; }

        /// <summary>
        /// Always returns true.
        /// </summary>
        /// <param name="parameter">Not used. Can be null</param>
        /// <returns>Returns true.</returns>
        public bool CanExecute(object parameter)
        {
            // The command can always execute, so buttons bound to it are never disabled by it.
            return true;
        }

        #region ICommand Members

        public event EventHandler CanExecuteChanged
        {
            // Forwarding to CommandManager.RequerySuggested lets WPF re-query CanExecute on its
            // own schedule; CommandManager holds handlers weakly, so subscribers must keep their
            // delegate alive.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            // With no delegate assigned, Execute does nothing.
            if (ExecuteDelegate != null)
            {
                ExecuteDelegate(parameter);
            }
        }

        #endregion
    }
}
