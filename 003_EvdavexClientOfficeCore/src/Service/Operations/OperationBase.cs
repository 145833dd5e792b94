/*
 * Base for operations: it fixes the action and the logging and translation services at
 * construction. It also carries settable state such as Status, Parameters, Key and
 * LinkedOperation, which callers and derived Run methods share. ProcessErrorMessage gives derived
 * classes one path to log a failure, tell the user when allowed, and mark the operation Failed.
 */
using System;

using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service.Operations;
using Evdavex.Client.Common.Service.Operations.Enums;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Wrappers;
using Evdavex.Common;
using Evdavex.Globalization;

namespace Evdavex.Client.Office.Core.Service.Operations
{
    public abstract class OperationBase : IOperation
    {
        private readonly OperationAction _operationAction;
        protected readonly ILoggingService _loggingService;
        protected readonly ITranslationService _translationService;

        #region IOperation implementation

        /// <summary>
        /// The action.
        /// </summary>
        public Common.Service.Operations.Enums.OperationAction Action
        {
            get
            {
                return _operationAction;
            }
        }

        public OperationStatus Status { get; set; }

        public DateTime Submitted { get; set; }

        public object[] Parameters { get; set; }

        public IOfficeWrappedObject Key { get; set; }

        public IOperation LinkedOperation { get; set; }

        public bool Succeeded { get; set; }

        public bool SuppressErrors { get; set; }

        /// <summary>
        /// The run.
        /// </summary>
        public abstract void Run();

        #endregion

        #region Object overrides

        public override string ToString()
        {
            // Produces, for example, "Action: Checkin, Status: Failed, Succeeded: False,
            // Submitted: ..." before the linked-operation suffix is added.
            var result = string.Format("Action: {0}, Status: {1}, Succeeded: {2}, Submitted: {3}", Action, Status, Succeeded, Submitted);

            if (LinkedOperation == null)
                return result + ", No predeceeding operations";

            // The concatenation calls LinkedOperation.ToString, so each operation in a chain
            // appends its own description in turn.
            return result + ", Preceeding operation: " + LinkedOperation;
        }

        #endregion

        protected OperationBase(OperationAction operationAction, ILoggingService loggingService, ITranslationService translationService)
        {
            _operationAction = operationAction;
            _loggingService = loggingService;
            _translationService = translationService;
        }

        protected void ProcessErrorMessage(IOfficeWrappedObject document, string errorMessage, string logMessage)
        {
            // if the error didn't come from a request that was directly performed after coming back from offline we show
            // an error message if not forbidden by the client
            _loggingService.Log(LoggingLevel.Error, logMessage);
            // A count of 0 or 1 may notify the user; at 2 or more the error is only logged.
            if (document.Server.OfflineRequests <= 1)
            {
                if (!SuppressErrors)
                    UserInteractionHelper.Instance.NotifyError(new WindowWrapper(document.OwnerWindow), errorMessage, null, false);
            }
            // Set whether or not a message was shown, so callers such as CheckinOperation can test
            // Status afterwards.
            Status = OperationStatus.Failed;
        }
    }
}
