/*
 * Holds operations. Find looks one up by key and action, and optionally by status; Find's key is
 * an object, while IOperation.Key is a document.
 */
using Evdavex.Client.Common.Service.Operations.Enums;

namespace Evdavex.Client.Common.Service.Operations
{
  public interface IOperationManager
  {
    void Add(IOperation operation);

    IOperation Find(object key, OperationAction action);
    
    IOperation Find(object key, OperationAction action, OperationStatus status);

    bool IsIdle();
  }
}
