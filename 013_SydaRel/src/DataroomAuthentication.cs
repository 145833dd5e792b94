namespace SydaRel {
    using SydaRel.EvdavexServices;
    using Unity;
    using System;

    using System.ServiceModel.Description;

    /// <summary>
    /// Base class for data room authentication.
    /// </summary>
    public abstract class DataroomAuthentication {

        /// <summary>
        /// Authenticates the secure room against the specified session service.
        /// </summary>
        /// <param name="sessionService"> The session service. </param>
        /// <param name="sessionInfo"> The session information. </param>
        /// <param name="dataroomId"> The dataroom identifier. </param>
        /// <param name="clientCredentials"> The client credentials. </param>
        /// <returns> </returns>
        public abstract bool Authenticate(ISessionService sessionService, SessionInfo sessionInfo, int dataroomId, ClientCredentials clientCredentials);

        /// <summary>
        /// Initializes the specified object with the container so that it can resolve dependencies.
        /// </summary>
        /// <param name="container"> The container. </param>
        /// <exception cref="ArgumentNullException"> container </exception>
        public void Init(IUnityContainer container) {

            // Without a container no dependencies can be injected, so fail fast here instead of
            // later on a null property.
            if (container == null) {
                throw new ArgumentNullException("container");
            }
            // BuildUp uses the runtime type rather than the static base type, so [Dependency]
            // properties declared on subclasses such as DataroomPINAuthentication get injected.
            // This must run before Authenticate on a subclass whose properties come from the
            // container.
            container.BuildUp(GetType(), this);
        }
    }
}
