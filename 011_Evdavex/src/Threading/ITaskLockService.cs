using Evdavex.Common;
using System;
using System.Threading;

namespace Evdavex.Threading
{
    /// <summary>
    /// Interface for task lock service that handles <see cref="ReaderWriterLockSlim"/> for upgradable locks and simple "object" locks - override <see cref="IService.InfiniteOperationLimit"/> is 1 second for non-upgradable either 0,7 seconds for upgradable locks.
    /// </summary>
	public interface ITaskLockService : IService
    {
        /// <summary>
        /// Executes the action with <see cref="ReaderWriterLockSlim"/> and singed up lock upgradable method and than execute given action with callback
        /// </summary>
        /// <typeparam name="T">Type of the callback parameter</typeparam>
        /// <param name="readerWriterLock">ReaderWriter lock <see cref="ReaderWriterLockSlim"/>.</param>
        /// <param name="actionName">Name of the action / method for debugging and surveillance purposes</param>
        /// <param name="callback">The callback.</param>
        /// <param name="lockedActionWithCallback">The locked action upgradeable lock.</param>
        void ExecuteWithLock<T>(ReaderWriterLockSlim readerWriterLock, string actionName, Action<T> callback, Action<Action<T>> lockedActionWithCallback);

        /// <summary>
        /// Executes the action with simple "lock"
        /// </summary>
        /// <typeparam name="T">Type of the callback parameter</typeparam>
        /// <param name="lockObject">Simple object used for lock</param>
        /// <param name="actionName">Name of the action / method for debugging and surveillance purposes</param>
        /// <param name="callback">The callback.</param>
        /// <param name="lockedActionWithCallback">The locked action upgradeable lock.</param>
        void ExecuteWithLock<T>(object lockObject, string actionName, Action<T> callback, Action<Action<T>> lockedActionWithCallback);
    }
}
