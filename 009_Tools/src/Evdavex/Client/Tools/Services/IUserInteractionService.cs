using Evdavex.Client.Tools.Wrappers;
using Evdavex.Common;

namespace Evdavex.Client.Tools.Services
{
    /// <summary>
    /// The main interface for a UserInteraction instance, used in Production.
    /// </summary>
    public interface IUserInteractionService
    {
        /// <summary>
        /// A simple information message box with OK button. Which can be localized with given key.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        /// <param name="owner">The owner.</param>
        /// <param name="useStringsAsKey">True/False whether the passed strings should be used as key or direct text.</param>
        void NotifyInformation(string message, string title, IWindowWrapper owner = null, bool useStringsAsKey = true);

        /// <summary>
        /// A simple warning message box with OK button. Which can be localized with given key.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        /// <param name="owner">The owner.</param>
        /// <param name="useStringsAsKey">True/False whether the passed strings should be used as key or direct text.</param>
        void NotifyWarning(string message, string title, IWindowWrapper owner = null, bool useStringsAsKey = true);

        /// <summary>
        /// A simple error message box with OK button. Which can be localized with given key.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        /// <param name="owner">The owner.</param>
        /// <param name="useStringsAsKey">True/False whether the passed strings should be used as key or direct text.</param>
        void NotifyError(string message, string title, IWindowWrapper owner = null, bool useStringsAsKey = true);

        /// <summary>
        /// A simple question message box with OK and Cancel button. Which can be localized with given key.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        /// <param name="owner">The owner.</param>
        /// <param name="useStringsAsKey">True/False whether the passed strings should be used as key or direct text.</param>
        /// <returns>The UserInteractionResult.</returns>
        UserInteractionResult NotifyQuestionOKCancel(string message, string title, IWindowWrapper owner = null, bool useStringsAsKey = true);

        /// <summary>
        /// A simple question message box with OK and Cancel button. Which can be localized with given key, and with specified default value.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        /// <param name="defaultResult">The default result.</param>
        /// <param name="owner">The owner.</param>
        /// <param name="useStringsAsKey">True/False whether the passed strings should be used as key or direct text.</param>
        /// <returns>The UserInteractionResult.</returns>
        UserInteractionResult NotifyQuestionOKCancel(string message, string title, UserInteractionResult defaultResult, IWindowWrapper owner = null, bool useStringsAsKey = true);

        /// <summary>
        /// A simple question message box with Yes and No button. Which can be localized with given key.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        /// <param name="owner">The owner.</param>
        /// <param name="useStringsAsKey">True/False whether the passed strings should be used as key or direct text.</param>
        /// <returns>The UserInteractionResult.</returns>
        UserInteractionResult NotifyQuestionYesNo(string message, string title, IWindowWrapper owner = null, bool useStringsAsKey = true);

        /// <summary>
        /// A simple question message box with Yes and No button. Which can be localized with given key, and with specified default value. 
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        /// <param name="defaultResult">The default result.</param>
        /// <param name="owner">The owner.</param>
        /// <param name="useStringsAsKey">True/False whether the passed strings should be used as key or direct text.</param>
        /// <returns>The UserInteractionResult.</returns>
        UserInteractionResult NotifyQuestionYesNo(string message, string title, UserInteractionResult defaultResult, IWindowWrapper owner = null, bool useStringsAsKey = true);

        /// <summary>
        /// A simple question message box with Yes, No and Cancel button. which can be localized with given key, and with specified default value.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        /// <param name="defaultResult">The default result.</param>
        /// <param name="owner">The owner.</param>
        /// <param name="useStringsAsKey">True/False whether the passed strings should be used as key or direct text.</param>
        /// <returns>The UserInteractionResult.</returns>
        UserInteractionResult NotifyQuestionYesNoCancel(string message, string title, UserInteractionResult defaultResult, IWindowWrapper owner = null, bool useStringsAsKey = true);
    }
}
