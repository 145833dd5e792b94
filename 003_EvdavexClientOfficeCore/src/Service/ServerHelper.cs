/*
 * Keeps one IServer per configured server in a static map keyed by the wrapped service client, and
 * finds entries by the URL of that client's connection. Lookups by URL or config return the cached
 * server, or create and register one on a miss; AddServer replaces an existing entry.
 * GetConnection builds the connection for the configured login method. ClearSessions disconnects
 * every server, empties the map and the shared cache, and deletes the session and token folders on
 * disk. Every access to the map goes through one lock object.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Linq;
using System.Security.Principal;
using SydaRel;
using SydaRel.Extensions;
using Unity;
using Evdavex.Client.Common;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Office.Core.Caching;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using SydaRel.EvdavexServices;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Common;
using Evdavex.DependencyInjection;
using LoginMethods = Evdavex.Client.Common.Enums.LoginMethods;

namespace Evdavex.Client.Office.Core.Service
{
  public static class ServerHelper
  {
    private static readonly object _SyncServerCollectionRoot = new object();
    private static readonly Dictionary<IWrappedServiceClient, IServer> _Server = new Dictionary<IWrappedServiceClient, IServer>();

    /// <summary>
    /// Finds the current Windows user in the domain and returns that account's e-mail address. It
    /// returns an empty string when there is no current identity, and throws
    /// InvalidOperationException when the domain has no matching user.
    /// </summary>
    private static string GetLocalUser()
    {
      PrincipalContext ctx = new PrincipalContext(ContextType.Domain);
      var owner = WindowsIdentity.GetCurrent();

      if (owner == null)
        return string.Empty;

      UserPrincipal user = UserPrincipal.FindByIdentity(ctx, owner.Name);
      if (user == null)
      {
        throw new InvalidOperationException(string.Format("User '{0}' not fond in the current Domain.", owner.Name));
      }

      return user.EmailAddress;
    }


    /// <summary>
    /// Resets the user decision remember cancel of proxy credentials for all servers.
    /// After running, the user can be asked for proxy credentials again if there is no proxy or no default credentials on this machine.
    /// This method is used when the proxy does not respond for an moment because of download limitation.
    /// </summary>
    public static void ResetUserDecisionRememberCancelOfProxyCredentialsForAllServers(IServiceLocator serviceLocator)
    {
      IEnumerable<IServerConfig> servers = DesignTime.SettingsService.GetServers();
      if (servers == null)
        return;

      // The config overload of GetServer creates and registers a server for any configured one not
      // yet in the map, so every configured server ends up reset.
      var servers2 = servers.Select(s => ServerHelper.GetServer(s, serviceLocator)).Where(s => s != null);
      foreach (var server in servers2)
      {
        server.ResetUserDecisionRememberCancelOfProxyCredentials();
      }
    }

    public static IServer AddServer(IServerConfig serverConfig, IServiceLocator serviceLocator)
    {
      // Removing first means the new config's connection replaces the old server instead of adding
      // a second entry for the same URL.
      if (GetServerInternal(serverConfig.URL) != null)
      {
        RemoveServer(serverConfig.URL);
      }

      return CreateServer(serverConfig, serviceLocator);
    }

    /// <summary>
    /// Adds the enum values, so order does not matter: types with values 1 and 4 give 5 either way,
    /// and an empty array gives 0.
    /// </summary>
    public static int GetItemTypeArrayHash(ItemType[] itemTypes)
    {
      int result = 0;
      foreach (var type in itemTypes)
      {
        result += (int)type;
      }
      return result;
    }

    public static IServer GetServer(IServerWrappedObject wrappedObject, IServiceLocator serviceLocator)
    {
      return GetServer(wrappedObject.ServerUrl, serviceLocator);
    }

    public static IServer GetServer(string serverURL, IServiceLocator serviceLocator)
    {
      if (string.IsNullOrEmpty(serverURL))
        return null;

      foreach (var config in DesignTime.SettingsService.GetServers())
      {
        // The lower-cased URL only has to contain the config's URL without protocol, so the first
        // config in settings order that matches wins.
        if (serverURL.ToLower().IndexOf(config.UrlWithoutProtocol) != -1)
        {
          return GetServer(config, serviceLocator);
        }
      }
      return null;
    }

    public static IServer GetServer(IServerConfig serverConfig, IServiceLocator serviceLocator)
    {
      IServer server = GetServerInternal(serverConfig.URL);
      if (server != null)
      {
        return server;
      }

      return CreateServer(serverConfig, serviceLocator);
    }

    public static void RemoveServer(string url)
    {
      lock (_SyncServerCollectionRoot)
      {
        string key = NormalizeUrl(url);
        var serv = _Server.Keys.FirstOrDefault(c => c.Connection.Url.ToString() == key);
        if (serv != null)
        {
          _Server.Remove(serv);
        }
      }
    }

    public static ServiceConnection GetConnection(IServerConfig serverConfig, string userAgent)
    {
      ServiceConnection serviceConnection = null;

      Uri uri;
      // If the URL cannot be parsed, uri stays null and the connection is built with a null Url.
      Uri.TryCreate(serverConfig.URL, UriKind.RelativeOrAbsolute, out uri);

      // A mode other than the three below leaves the connection null, and then no pinning option
      // is set.
      switch (serverConfig.Mode)
      {
        case LoginMethods.UsernamePassword:
          serviceConnection = new ServiceUserNamePasswordConnection
          {
            Url = uri,
            UserName = !string.IsNullOrEmpty(serverConfig.Username) ? serverConfig.Username : GetLocalUser(),
            Password = SecurityUtil.GetStringFromSecure(serverConfig.Password),
            UserAgent = userAgent
          };
          break;

        case LoginMethods.Saml:
          serviceConnection = new ServiceTokenConnection
          {
            Url = uri,
            UserName = !string.IsNullOrEmpty(serverConfig.Username) ? serverConfig.Username : GetLocalUser(),
            UserAgent = userAgent
          };
          break;

        case LoginMethods.Certificate:
          serviceConnection = new ServiceCertificateConnection
                                {
                                  Url = uri,
                                  UserAgent = userAgent,
                                  Certificate = serverConfig.Certificate
                                };
          break;
      }
      if (serviceConnection != null)
        serviceConnection.CertificatePinningOptions = serverConfig.EnableCertificatePinning ? CertificatePinningOption.TryCheckCertificate : CertificatePinningOption.DontCheckCertificate;
      return serviceConnection;
    }

    /// <summary>
    /// Clears all sessions on all servers. Also the cache handling is cleared
    /// </summary>
    public static void ClearSessions()
    {
      // Goes through the map under the lock, so calls running at the same time cannot change it
      // while the loop runs.
      lock (_SyncServerCollectionRoot)
      {
        foreach (var server in _Server)
        {
          // Each server is disconnected before the map is cleared, so no dropped server is left
          // connected.
          server.Value.Disconnect(false);
        }
        _Server.Clear();
      }
      // The shared cache is cleared after the lock is released.
      Cache.Instance.Clear();

      //delete active sessions file
      try
      {
        string path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Evdavex", "Sessions");
        if (Directory.Exists(path))
          Directory.Delete(path, true);
      }
      catch { }

      //delete token cache
      try
      {
        // A separate try means a failure deleting the sessions folder does not skip this one;
        // errors in either delete are ignored.
        string path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Evdavex", "CachedTokens");
        if (Directory.Exists(path))
          Directory.Delete(path, true);
      }
      catch { }
    }

    private static IServer CreateServer(ServiceConnection connection, IServiceLocator serviceLocator)
    {
      IServer server;
      lock (_SyncServerCollectionRoot)
      {
        var headerFactory = new ClientHeaderFactory(serviceLocator.GetInstance<IApplicationInfo>());
        // The client's own container receives the header factory built from the application info
        // and the session repository type.
        IWrappedServiceClient serviceClient = new WrappedServiceClient(connection, unityContainer =>
          unityContainer.RegisterInstance<SessionHeaderFactory>(headerFactory)
          .RegisterType<ISessionRepository, SessionRepository>());
        server = new Server(serviceClient, Cache.Instance, serviceLocator.GetInstance<ILoggingService>(), serviceLocator);
        // The service client is the key, so later lookups compare its connection Url.
        _Server.Add(serviceClient, server);
      }
      return server;
    }

    private static IServer CreateServer(IServerConfig serverConfig, IServiceLocator serviceLocator)
    {
      // The outer lock also covers building the connection. The inner CreateServer takes the same
      // lock again, which lock allows on the same thread.
      lock (_SyncServerCollectionRoot)
      {
        return CreateServer(GetConnection(serverConfig, serviceLocator.GetInstance<IApplicationInfo>().UserAgent), serviceLocator);
      }
    }

    private static IServer GetServerInternal(string url)
    {
      // Any exception during the lookup is swallowed and reported as null, which callers treat as
      // "not registered" and answer by creating a new server.
      try
      {
        lock (_SyncServerCollectionRoot)
        {
          // The url is parsed the same way as the connection Uri, then matched against how the Uri is printed.
          string key = NormalizeUrl(url);
          var serv = _Server.Keys.FirstOrDefault(c => c.Connection.Url.ToString() == key);
          return serv == null ? null : _Server[serv];
        }
      }
      catch { }
      return null;
    }

    private static string NormalizeUrl(string url)
    {
      Uri uri;
      return Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out uri) ? uri.ToString() : url;
    }
  }
}
