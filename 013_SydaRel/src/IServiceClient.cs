using SydaRel.EvdavexServices;
using SydaRel.Extensions;
using System;
using System.ServiceModel;
using System.ServiceModel.Description;


namespace SydaRel
{
  /// <summary>
  /// Machine interface that reflects the connection to the Evdavex service application.
  /// </summary>
  public interface IServiceClient : IDisposable
  {
    /// <summary>
    /// Contains the client credentials which are used to access the service.
    /// </summary>
    ClientCredentials ClientCredentials { get; }

    /// <summary>
    /// Instance to access the collaboration interface of the service.
    /// </summary>
    ICollaborationService CollaborationService { get; }

    /// <summary>
    /// Contains connection related information.
    /// </summary>
    ServiceConnection Connection { get; }

    /// <summary>
    /// Instance to access the content interface of the service.
    /// </summary>
    IContentService ContentService { get; }

    /// <summary>
    /// Instance to access the dataroom admin interface of the service.
    /// </summary>
    IDataroomAdminService DataroomAdminService { get; }

    /// <summary>
    /// Instance to access the drc admin interface of the service.
    /// </summary>
    IDRCAdminService DRCAdminService { get; }

    /// <summary>
    /// Instance to access the dataroom interface of the service.
    /// </summary>
    IDataroomService DataroomService { get; }

    /// <summary>
    /// Invoked on every erroneous connect event.
    /// </summary>
    ErrorHandler ErrorHandler { get; }

    /// <summary>
    /// Provides a service that can be queried for test and demo purposes.
    /// </summary>
    IPingService PingService { get; }

    /// <summary>
    /// Instance to access the reporting interface of the service.
    /// </summary>
    IReportingService ReportingService { get; }

    /// <summary>
    /// Instance to access the search interface of the service.
    /// </summary>
    ISearchService SearchService { get; }

    /// <summary>
    /// Contains session related information.
    /// </summary>
    SessionInfo SessionInfo { get; }

    /// <summary>
    /// Instance to access the session interface of the service.
    /// </summary>
    ISessionService SessionService { get; }

    /// <summary>
    /// Instance to access the account interface of the service.
    /// </summary>
    IAccountService AccountService { get; }

    /// <summary>
    /// Absolute settings to use.
    /// </summary>
    ISettings Settings { get; }

    /// <summary>
    /// Handles the tokens exchanged with the server.
    /// </summary>
    SessionTokenRepository TokenRepository { get; }

    /// <summary>
    /// Handles the cookies exchanged with the server (optional).
    /// </summary>
    CookieRepository CookieRepository { get; }

    /// <summary>
    /// Proceeds by two factor authentication.
    /// </summary>
    SessionToken[] ValidatePIN(string pin);

    /// <summary>
    /// Request a pin that is required for two factor authentication.
    /// </summary>
    SessionTokenRequest RequestPIN(int dataroomId);

    /// <summary>
    /// Establishes a new connection to the BSDD SaaS service with a preconfigured connection that has
    /// set its own transport and security settings.
    /// </summary>
    /// <returns>
    /// The service client for the new connection with the preconfigured connection on success.
    /// Otherwise null.
    /// </returns>
    /// <remarks>
    /// This method provides backward compatibility.
    /// </remarks>
    ServiceConnectionResult Connect();

    /// <summary>
    /// Establishes a new connection to the BSDD SaaS service. Specify the connection transport
    /// and security settings with SydaRel.ServiceConnection.
    /// </summary>
    /// <param name="connection">The connection that is used for connections.</param>
    /// <returns>
    /// Returns ServiceConnectionResult.ConnectionSucceeded on success.
    /// Otherwise negative result.
    /// </returns>
    ServiceConnectionResult Connect(ServiceConnection connection);

    /// <summary>
    /// Closes an active connection.
    /// </summary>
    void Disconnect();
  }
}
