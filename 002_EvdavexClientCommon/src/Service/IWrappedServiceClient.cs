/*
 * Wraps a service client: its credentials, connection, session info and error handler, one proxy
 * for each service area, its settings and its session token repository. Connect comes in two
 * overloads, with and without an explicit connection. Load takes a dataroom id, and RequestPIN and
 * ValidatePIN deal with PIN-based session tokens.
 */
using SydaRel;
using SydaRel.EvdavexServices;

namespace Evdavex.Client.Common.Service
{
  public interface IWrappedServiceClient
  {
    System.ServiceModel.Description.ClientCredentials ClientCredentials { get; }
    SydaRel.ServiceConnection Connection { get; }
    SydaRel.EvdavexServices.SessionInfo SessionInfo { get; }

    SydaRel.ErrorHandler ErrorHandler { get; }
    SydaRel.EvdavexServices.ICollaborationService CollaborationService { get; }
    SydaRel.EvdavexServices.IContentService ContentService { get; }
    SydaRel.EvdavexServices.IDataroomAdminService DataroomAdminService { get; }
    SydaRel.EvdavexServices.IDataroomService DataroomService { get; }
    SydaRel.EvdavexServices.IPingService PingService { get; }
    SydaRel.EvdavexServices.IReportingService ReportingService { get; }
    SydaRel.EvdavexServices.ISearchService SearchService { get; }
    SydaRel.EvdavexServices.ISessionService SessionService { get; }
    
    SydaRel.ISettings Settings { get; }
    SydaRel.SessionTokenRepository TokenRepository { get; }

    SydaRel.ServiceConnectionResult Connect(SydaRel.ServiceConnection connection);
    SydaRel.ServiceConnectionResult Connect();
    void Disconnect();
    bool Load(int dataroomId);

    SydaRel.EvdavexServices.SessionTokenRequest RequestPIN(int dataroomId);
    /// <summary>
    /// Returns an array, so one PIN may yield several session tokens or none.
    /// </summary>
    SydaRel.EvdavexServices.SessionToken[] ValidatePIN(string pin);
  }
}
