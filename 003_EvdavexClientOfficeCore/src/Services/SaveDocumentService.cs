/*
 * Queues document workflow steps (check-out, save, check-in, undo check-out, close) as operations
 * on the shared operation manager from the dependency container, instead of doing the work here.
 * Each public method builds a chain in which every new operation gets the previously queued one,
 * or null, as its LinkedOperation. Check-out is added first only when RequiresCheckOut says so.
 * Save options and target location fall back to document values and settings when the caller gives
 * none.
 */
using System;
using Evdavex.Client.Common;
using Evdavex.Client.Common.Extensions;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Service.Operations;
using Evdavex.Client.Common.Service.Operations.Enums;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Client.Office.Core.Util;

namespace Evdavex.Client.Office.Core.Services
{
    public class SaveDocumentService : ISaveDocumentService
    {
        private readonly IDocumentVersionService documentVersionService;
        private readonly ISettingsService settingsService;
        public SaveDocumentService(IDocumentVersionService documentVersionService, ISettingsService settingsService)
        {
            this.documentVersionService = documentVersionService;
            this.settingsService = settingsService;
        }
        
        /// <summary>
        /// Queues a check-out without consulting RequiresCheckOut and with no linked operation.
        /// </summary>
        public void CheckOut(IOfficeWrappedObject document)
        {
            AddCheckOutOperation(document);
        }
        
        public void Save(IOfficeWrappedObject document, ISaveOptions saveOptions, DownloadSaveToLocation? saveToLocation)
        {
            // Stays null when no check-out is needed, so the save is then queued unlinked.
            IOperation operation = null;
            if (RequiresCheckOut(document))
            {
                operation = AddCheckOutOperation(document);
            }

            operation = AddSaveOperation(document, saveOptions, saveToLocation, operation);
        }
        
        public void SaveAndCheckIn(IOfficeWrappedObject document, string checkInComment, bool createNewVersion)
        {
            IOperation operation = null;
            if (RequiresCheckOut(document))
            {
                operation = AddCheckOutOperation(document);
            }

            // Passing null options and location makes AddSaveOperation build them from the
            // document and the settings service.
            operation = AddSaveOperation(document, null, null, operation);
            operation = AddCheckInOperation(document, checkInComment, createNewVersion, operation);
        }
        
        public void SaveCheckInAndClose(IOfficeWrappedObject document, ISaveOptions saveOptions, DownloadSaveToLocation? saveToLocation)
        {
            IOperation operation = null;
            if (RequiresCheckOut(document))
            {
                operation = AddCheckOutOperation(document);
            }

            operation = AddSaveOperation(document, saveOptions, saveToLocation, operation);
            // Check-in here carries no comment and does not ask for a new version.
            operation = AddCheckInOperation(document, null, false, operation);
            AddCloseOperation(document, operation);
        }
        
        public void UndoCheckOutAndClose(IOfficeWrappedObject document)
        {
            IOperation operation = null;
            // Undo is queued only when RequiresCheckOut is false, meaning check-out is disabled,
            // the document is already checked out, or a check-out is pending. Otherwise nothing is
            // queued, not even the close.
            if (!RequiresCheckOut(document))
            {
                operation = AddUndoCheckOutOperation(document, null);
                AddCloseOperation(document, operation);
            }
        }
        /// <summary>
        /// True only when all three hold: the data room enables check-out, IsCheckedOut is false or
        /// null, and the manager has no pending Checkout operation for this document.
        /// </summary>
        private bool RequiresCheckOut(IOfficeWrappedObject document)
        {
            IOperation pendingCheckOut = DependencyContainer.Instance.GetInstance<IOperationManager>().Find(document, OperationAction.Checkout);
            return document.IsCheckoutEnabledOnDataroom() && document.IsCheckedOut != true && pendingCheckOut == null;
        }
        private IOperation AddCheckOutOperation(IOfficeWrappedObject document, IOperation linkedOperation = null)
        {
            // The operation type is resolved by the string name of the OperationAction value. Key
            // ties the operation to the document, which RequiresCheckOut's Find lookup also uses.
            IOperation operation = DependencyContainer.Instance.GetInstance<IOperation>(Common.Service.Operations.Enums.OperationAction.Checkout.ToString());
            operation.Key = document;
            operation.Parameters = new object[] { document };
            operation.LinkedOperation = linkedOperation;
            DependencyContainer.Instance.GetInstance<IOperationManager>().Add(operation);
            return operation;
        }
        private IOperation AddSaveOperation(IOfficeWrappedObject document, ISaveOptions saveOptions = null, DownloadSaveToLocation? saveToLocation = null, IOperation linkedOperation = null)
        {
            // Server and ObjectSaveAs are copied onto the document only when a tag is present, and
            // before the version check, so the document keeps these values even if the method then
            // throws.
            if (saveOptions != null && saveOptions.Tag != null)
            {
                document.Server = saveOptions.Tag.Server;
                document.ObjectSaveAs = saveOptions.SaveAs;
            }

            // A newer version makes this throw an InvalidOperationException with no message before
            // any save is queued, but a check-out the caller already queued stays in the manager.
            if (documentVersionService.CheckForNewVersion(document))
            {
                throw new InvalidOperationException();
            }

            if (saveOptions == null)
            {
                // The fourth argument is true when a location was given or the document has a
                // positive ItemID. For example, ItemID 0 with no location gives false, and ItemID
                // 5 gives true.
                saveOptions = new SaveOptions(new ItemTag(document.Server), document.ObjectSaveAs, document.Name, saveToLocation != null || document.ItemID > 0, false, false);
            }

            if (saveToLocation == null)
            {
                // From here on the location is always set, since a null falls back to the settings
                // value.
                saveToLocation = settingsService.DownloadSaveToLocationType;
            }

            IOperation operation = DependencyContainer.Instance.GetInstance<IOperation>(Common.Service.Operations.Enums.OperationAction.Save.ToString());
            operation.Key = document;
            operation.Parameters = new object[] { document, saveOptions, saveToLocation };
            operation.LinkedOperation = linkedOperation;
            DependencyContainer.Instance.GetInstance<IOperationManager>().Add(operation);
            return operation;
        }
        private IOperation AddUndoCheckOutOperation(IOfficeWrappedObject document, IOperation linkedOperation = null)
        {
            IOperation operation = DependencyContainer.Instance.GetInstance<IOperation>(Common.Service.Operations.Enums.OperationAction.UndoCheckout.ToString());
            operation.Key = document;
            operation.Parameters = new object[] { document };
            operation.LinkedOperation = linkedOperation;
            DependencyContainer.Instance.GetInstance<IOperationManager>().Add(operation);
            return operation;
        }
        private IOperation AddCheckInOperation(IOfficeWrappedObject document, string checkInComment = null, bool createNewVersion = false, IOperation linkedOperation = null)
        {
            // The save counter is reset to zero as the check-in is queued, not when the check-in
            // later runs.
            document.CounterSaveOperationWhileCheckOut = 0;
            IOperation operation = DependencyContainer.Instance.GetInstance<IOperation>(Common.Service.Operations.Enums.OperationAction.Checkin.ToString());
            operation.Key = document;
            operation.Parameters = new object[] { document, checkInComment, createNewVersion };
            operation.LinkedOperation = linkedOperation;
            DependencyContainer.Instance.GetInstance<IOperationManager>().Add(operation);
            return operation;
        }
        private IOperation AddCloseOperation(IOfficeWrappedObject document, IOperation linkedOperation = null)
        {
            // A close carries only the document and is queued last, so it links to whatever step
            // came before it.
            IOperation operation = DependencyContainer.Instance.GetInstance<IOperation>(Common.Service.Operations.Enums.OperationAction.Close.ToString());
            operation.Key = document;
            operation.Parameters = new object[] { document };
            operation.LinkedOperation = linkedOperation;
            DependencyContainer.Instance.GetInstance<IOperationManager>().Add(operation);
            return operation;
        }
    }
}
