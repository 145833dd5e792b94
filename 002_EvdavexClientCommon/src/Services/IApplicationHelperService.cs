/*
 * Host-side helpers for the add-in. They cover the check-out and polling flags, the list of
 * wrapped documents, hooks around document saves, per-document progress display, UI-thread
 * dispatch, opening and closing documents, download properties stored by key, and the recent list.
 */
using System;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Common.Setting;
using System.Collections.Generic;
using Evdavex.Client.Common.DataContainer;

namespace Evdavex.Client.Common.Services
{
  public interface IApplicationHelperService
  {
    bool IsActiveDataroomCheckOutEnabled { get; }

    bool PollDocumentStatusActive { get; set; }

    bool ClosingOnCheckout { get; set; }

    /// <summary>
    /// The property is get-only, but the List itself is mutable, so callers can add or remove
    /// documents in place.
    /// </summary>
    List<IOfficeWrappedObject> Documents { get; }

    void DoBeforeDocumentSave();

    void DoAfterDocumentSave();

    void ShowProgressStatus(IOfficeWrappedObject wrappedObject, string status);
    void ShowProgressStatus(IOfficeWrappedObject wrappedObject, string status, bool showMarquee);

    void UpdateProgressStatus(IOfficeWrappedObject wrappedObject, int progressPercentage);

    void HideProgressStatus(IOfficeWrappedObject wrappedObject);

    void SetInteractiveStatus(bool status);

    void InvokeOnUiThread(Action method);

    void OpenDocument(string file, bool saveOnOpen);

    void RefreshButtons();

    void AddDownloadProperties(string key, IDownloadProperties downloadProperties);

    void CloseDocument(string name);

    void AddRecent(IRecent wrappedObject);

    void RemoveRecent(IRecent wrappedObject);

    string DefaultFileExtension();

    string ActiveDocumentName();
  }
}
