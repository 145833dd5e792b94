namespace Evdavex.Client.Office.Core.Service
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;
    using Unity;

    /// <summary>
    /// Service client used by the server operations. It adds only the Load method to the base
    /// client.
    /// </summary>
    public class WrappedServiceClient : ServiceClient, IWrappedServiceClient
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WrappedServiceClient"/> class.
        /// </summary>
        /// <param name="connection">
        /// The connection.
        /// </param>
        public WrappedServiceClient(ServiceConnection connection)
            : base(connection)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WrappedServiceClient"/> class.
        /// </summary>
        /// <param name="connection">
        /// The connection.
        /// </param>
        /// <param name="action">
        /// The action.
        /// </param>
        public WrappedServiceClient(ServiceConnection connection, Action<IUnityContainer> action)
            : base(connection, action)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Always throws NotImplementedException, so callers must not use it.
        /// </summary>
        public bool Load(int dataroomId)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
