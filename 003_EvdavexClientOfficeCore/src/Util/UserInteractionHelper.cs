/*
 * Gives shared access to a WinForms user interaction service for information, warning and error
 * notices and for yes/no or yes/no/cancel questions. Each method picks a default title when none
 * is given and passes owner, message, title and the key flag on to the service.
 */
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Tools.Services;
using Evdavex.Client.Tools.Wrappers;
using Evdavex.Common;
using Evdavex.Globalization;
using System;

namespace Evdavex.Client.Office.Core.Util
{
    public class UserInteractionHelper
    {

        /// <summary>
        /// Static and set by the private constructor, so it exists once the Instance getter has
        /// run.
        /// </summary>
        private static IUserInteractionService _userInteractionService;

        private static UserInteractionHelper _Instance;

        private UserInteractionHelper()
        {
            _userInteractionService = new UserInteractionServiceWinForms(DesignTime.TranslationService);
        }

        public static UserInteractionHelper Instance
        {
            get 
            {
                // Created lazily on first access; later calls return the same instance.
                return _Instance ?? (_Instance = new UserInteractionHelper()); 
            }
        }

        private const string MSG_TITLE_INFORMATION_DEFAULT = "MsgTitle_Information";

        public void NotifyInformation(IWindowWrapper owner, string message, string title = null, bool useStringsAsKey = true)
        {
            // With no title and useStringsAsKey true, the default key itself is passed on with the
            // flag for the service to resolve. With the flag false, the default is translated here
            // so that ready text is passed. A supplied title is passed unchanged either way. For
            // example, NotifyWarning(owner, "MsgText_ServerStillOffline") passes the title
            // "MsgTitle_Warning" as a key.
            string titleToUse = (String.IsNullOrEmpty(title)) ?
                (useStringsAsKey) ? MSG_TITLE_INFORMATION_DEFAULT : DesignTime.TranslationService.Translate(MSG_TITLE_INFORMATION_DEFAULT)
                : title;
            _userInteractionService.NotifyInformation(message, titleToUse, owner, useStringsAsKey);
        }

        private const string MSG_TITLE_WARNING_DEFAULT = "MsgTitle_Warning";

        public void NotifyWarning(IWindowWrapper owner, string message, string title = null, bool useStringsAsKey = true)
        {
            string titleToUse = (String.IsNullOrEmpty(title)) ?
                (useStringsAsKey) ? MSG_TITLE_WARNING_DEFAULT : DesignTime.TranslationService.Translate(MSG_TITLE_WARNING_DEFAULT)
                : title;
            _userInteractionService.NotifyWarning(message, titleToUse, owner, useStringsAsKey);
        }

        private const string MSG_TITLE_ERROR_DEFAULT = "MsgTitle_Error";

        public void NotifyError(IWindowWrapper owner, string message, string title = null, bool useStringsAsKey = true)
        {
            string titleToUse = (String.IsNullOrEmpty(title)) ?
                (useStringsAsKey) ? MSG_TITLE_ERROR_DEFAULT : DesignTime.TranslationService.Translate(MSG_TITLE_ERROR_DEFAULT)
                : title;
            _userInteractionService.NotifyError(message, titleToUse, owner, useStringsAsKey);
        }

        /// <summary>
        /// Shared as the default title by both question methods.
        /// </summary>
        private const string MSG_TITLE_QUESTION_DEFAULT = "MsgTitle_Question";

        /// <summary>
        /// Although title is not optional here, null or empty still falls back to the question
        /// default.
        /// </summary>
        public UserInteractionResult AskQuestionYesNo(IWindowWrapper owner, string message, string title, UserInteractionResult defaultResult, bool useStringsAsKey = true)
        {
            string titleToUse = (String.IsNullOrEmpty(title)) ?
                (useStringsAsKey) ? MSG_TITLE_QUESTION_DEFAULT : DesignTime.TranslationService.Translate(MSG_TITLE_QUESTION_DEFAULT)
                : title;
            return _userInteractionService.NotifyQuestionYesNo(message, titleToUse, defaultResult, owner, useStringsAsKey);
        }

        public UserInteractionResult AskQuestionYesNoCancel(IWindowWrapper owner, string message, string title, UserInteractionResult defaultResult, bool useStringsAsKey = true)
        {
            string titleToUse = (String.IsNullOrEmpty(title)) ?
                (useStringsAsKey) ? MSG_TITLE_QUESTION_DEFAULT : DesignTime.TranslationService.Translate(MSG_TITLE_QUESTION_DEFAULT)
                : title;
            return _userInteractionService.NotifyQuestionYesNoCancel(message, titleToUse, defaultResult, owner, useStringsAsKey);
        }
    }
}
