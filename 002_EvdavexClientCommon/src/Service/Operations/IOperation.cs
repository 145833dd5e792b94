/*
 * One queued document operation: its action, status, submit time, parameters, target document and
 * a linked operation, plus flags for success and error suppression; Run executes it.
 */
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service.Operations.Enums;
using System;

namespace Evdavex.Client.Common.Service.Operations
{
  public interface IOperation
  {
    OperationAction Action { get; }

    OperationStatus Status { get; set; }

    DateTime Submitted { get; set; }

    object[] Parameters { get; set; }

    IOfficeWrappedObject Key { get; set; }

    IOperation LinkedOperation { get; set; }

    bool Succeeded { get; set; }

    bool SuppressErrors { get; set; }

    void Run();
  }
}
