/*
 * Tests how ServiceClient assembles SydaRel's service proxies, session behavior and error handler,
 * using a connection to a .invalid host and, where a login is needed, a SessionInfoResolver
 * delegate. Each instance gets its own token directory, set on the static
 * SessionTokenRepository.TokenDirectory in the constructor and reset to null in Dispose. The
 * "SydaRel static state" collection keeps these classes from changing it at the same time. Other
 * tests drive the session interception behavior with hand-made Call and Return objects and step
 * the error handler through fault sub-codes. The last test round-trips data contracts through
 * DataContractSerializer to check their wire form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using Microsoft.Practices.Unity.InterceptionExtension;
using SydaRel;
using SydaRel.EvdavexServices;
using SydaRel.Extensions;
using Unity;
using Xunit;
using ServiceConfiguration = SydaRel.ServiceConfiguration;

namespace Evdavex.Tests.SydaRel
{
    /// <summary>
    /// SydaRel's client as ServiceClient wires it, with no server: no test here sends a request
    /// (the URL's host is never resolved).
    /// </summary>
    [Collection("SydaRel static state")]
    public class ServiceClientTests : IDisposable
    {
        private readonly string tokenDirectory = Path.Combine(Path.GetTempPath(), "sydarel-tests-" + Guid.NewGuid().ToString("N"));

        public ServiceClientTests()
        {
            SessionTokenRepository.TokenDirectory = tokenDirectory;
        }

        public void Dispose()
        {
            SessionTokenRepository.TokenDirectory = null;
            if (Directory.Exists(tokenDirectory))
            {
                Directory.Delete(tokenDirectory, true);
            }
        }

        /// <summary>
        /// When a login delegate is given it replaces SessionInfoResolver. Tests use this to count
        /// logins or to shape the sessions returned.
        /// </summary>
        private static ServiceUserNamePasswordConnection NewConnection(Func<ISessionService, System.ServiceModel.Description.ClientCredentials, SessionInfo> login = null)
        {
            var connection = new ServiceUserNamePasswordConnection { Url = new Uri("https://dataroom.invalid/"), UserName = "user", Password = "secret" };
            if (login != null)
            {
                connection.SessionInfoResolver = login;
            }

            return connection;
        }

        /// <summary>
        /// Builds the typed fault with code, sub-code and an optional dataroom id, the fields the
        /// error handler looks at.
        /// </summary>
        private static FaultException<EvdavexFault> Fault(EvdavexFaultCode code, EvdavexFaultCode subCode, int? dataroomId = null)
        {
            return new FaultException<EvdavexFault>(new EvdavexFault { Code = code, SubCode = subCode, DataroomID = dataroomId });
        }

        [Fact]
        public void Container_builds_the_service_proxies_wrapped_by_interception()
        {
            using (var client = new ServiceClient(NewConnection()))
            {
                var intercepted = new object[]
                {
                    client.SessionService, client.DataroomService, client.CollaborationService, client.ContentService, client.ReportingService,
                    client.DataroomAdminService, client.SearchService, client.AccountService, client.DRCAdminService,
                };
                // Each proxy is expected to be an IInterceptingProxy, i.e. wrapped by Unity
                // interception.
                Assert.All(intercepted, service => Assert.True(service is IInterceptingProxy));

                // Ping is registered without interception and without the session header.
                var ping = Assert.IsType<PingServiceClient>(client.PingService);
                // The ping endpoint is the connection URL plus a fixed service path ending in
                // /IPing.
                Assert.Equal("https://dataroom.invalid/EvdavexWebService/v3/Services.svc/IPing", ping.Endpoint.Address.Uri.AbsoluteUri);
                Assert.DoesNotContain(ping.Endpoint.Behaviors, b => b is SessionBehavior);

                // The error handler holds the client's connection object itself, so session
                // changes made through one are seen by the other.
                Assert.Same(client.Connection, client.ErrorHandler.Connection);
                Assert.Same(global::SydaRel.Properties.Settings.Default, client.Settings);
            }
        }

        [Fact]
        public void Session_behavior_records_the_login_and_caches_PIN_tokens_per_user()
        {
            using (var client = new ServiceClient(NewConnection()))
            {
                // The behavior the interception puts around ISessionService, as the container builds it.
                var behavior = ServiceConfiguration.Find(client).Container.Resolve<SessionServiceInterceptionBehavior>();

                var session = new SessionInfo { UserID = 42 };
                // Invoke simulates a StartUserNameSession call that returns the given session. The
                // behavior is expected to store that returned session on the client's connection.
                Invoke(behavior, "StartUserNameSession", session);
                Assert.Same(session, client.Connection.SessionInfo);

                var valid = new SessionToken { ID = Guid.NewGuid(), ExpireDate = DateTime.Now.AddDays(1) };
                var expired = new SessionToken { ID = Guid.NewGuid(), ExpireDate = DateTime.Now.AddDays(-1) };
                // Tokens returned by SMSValidate are cached per user. With UserID 42 they go to
                // tokens_42.xml.
                Invoke(behavior, "SMSValidate", new[] { valid, expired });
                var next = new SessionToken { ID = Guid.NewGuid(), ExpireDate = DateTime.Now.AddDays(2) };
                Invoke(behavior, "SMSValidate", new[] { next });

                Assert.True(File.Exists(Path.Combine(tokenDirectory, "CachedTokens", "tokens_42.xml")));
                // Tokens are appended; expired ones are dropped when the cache is read.
                var cached = new SessionTokenRepository().Load(new SessionInfo { UserID = 42 });
                // Of valid, expired and next, the expired one is gone, and the other two keep the
                // order they were saved in. User 43 has no file, so its load is empty.
                Assert.Equal(new[] { valid.ID, next.ID }, cached.Select(t => t.ID));
                Assert.Empty(new SessionTokenRepository().Load(new SessionInfo { UserID = 43 }));
            }
        }

        [Fact]
        public void ErrorHandler_reconnects_when_the_server_reports_an_invalid_session()
        {
            var logins = 0;
            // Each call of the resolver counts one login.
            var connection = NewConnection((service, credentials) => { logins++; return new SessionInfo { UserID = 1 }; });
            using (var client = new ServiceClient(connection))
            {
                // An invalid-session fault is expected to trigger exactly one new login and to
                // count as resolved.
                Assert.True(client.ErrorHandler.HandleError(Fault(EvdavexFaultCode.AccessDenied, EvdavexFaultCode.AccessDenied_InvalidSession)));
                Assert.Equal(1, logins);

                connection.SessionInfoResolver = (service, credentials) => null;
                // When the resolver returns null, the reconnect yields no session and the fault
                // stays unresolved.
                Assert.False(client.ErrorHandler.HandleError(Fault(EvdavexFaultCode.AccessDenied, EvdavexFaultCode.AccessDenied_InvalidSession)));

                // A failed login is handed to ResolveConnection; without one it stays unresolved.
                Assert.False(client.ErrorHandler.HandleError(Fault(EvdavexFaultCode.LoginFailed, EvdavexFaultCode.LoginFailed)));
            }
        }

        [Fact]
        public void ErrorHandler_asks_for_terms_and_conditions_and_for_the_dataroom_PIN()
        {
            using (var client = new ServiceClient(NewConnection((service, credentials) => new SessionInfo { UserID = 7 })))
            {
                // Connect uses the resolver, so it succeeds without reaching the invalid host.
                Assert.True(client.Connect().HasFlag(ServiceConnectionResult.ConnectionSucceeded));
                var handler = client.ErrorHandler;

                int? termsFor = null;
                handler.ResolveTermsAndConditions = dataroomId => { termsFor = dataroomId; return true; };
                // The dataroom id 5 in the fault is handed to the terms delegate, and its true
                // result makes the fault count as resolved.
                Assert.True(handler.HandleError(Fault(EvdavexFaultCode.AccessDenied, EvdavexFaultCode.AccessDenied_TandCNotAccepted, 5)));
                Assert.Equal(5, termsFor);

                EvdavexFaultCode? askedFor = null;
                DataroomPINAuthentication authentication = null;
                // The delegate records which sub-code it was asked about and keeps the
                // authentication object it returns, so the test can check that the handler gave it
                // a TokenLoader.
                handler.ResolveDataroomAuthentication = code => { askedFor = code; return authentication = new DataroomPINAuthentication(); };
                // No cached token for the dataroom and no PIN entered: not resolved.
                Assert.False(handler.HandleError(Fault(EvdavexFaultCode.AccessDenied, EvdavexFaultCode.AccessDenied_SMSRequired, 5)));
                Assert.Equal(EvdavexFaultCode.AccessDenied_SMSRequired, askedFor);
                Assert.NotNull(authentication.TokenLoader);

                // Without a dataroom the fault is not a dataroom's authentication.
                askedFor = null;
                Assert.False(handler.HandleError(Fault(EvdavexFaultCode.AccessDenied, EvdavexFaultCode.AccessDenied_SMSRequired)));
                Assert.Null(askedFor);
            }
        }

        [Fact]
        public void Data_contracts_serialize_as_the_service_reference_declares_them()
        {
            // The array mixes two TreeItem subtypes, so the round trip must keep each element's
            // concrete type, not just the base type.
            var tree = new TreeItemCollection
            {
                DataSource = new TreeItem[]
                {
                    new Document { ID = 5, Name = "a.docx", Type = ItemType.Document, OwnerID = 3, PermissionMask = (uint)PermissionMask.SeeUser },
                    new Folder { ID = 6, Name = "Folder", Type = ItemType.Folder },
                },
                TotalRowCount = 2,
            };

            string xml;
            var copy = RoundTrip(tree, out xml);
            var document = Assert.IsType<Document>(copy.DataSource[0]);
            Assert.IsType<Folder>(copy.DataSource[1]);
            // All fields are compared in one array, so a failure shows every value at once.
            Assert.Equal(new object[] { 5, "a.docx", ItemType.Document, (int?)3, (uint)PermissionMask.SeeUser }, new object[] { document.ID, document.Name, document.Type, document.OwnerID, document.PermissionMask });
            // A name the callers use for a service value goes on the wire under the service's name.
            Assert.Contains("<Type>Document</Type>", xml);
            Assert.Contains("xmlns=\"http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel\"", xml);

            // A fixed date with no time zone is used, so ExpireDate can be compared exactly after
            // the round trip.
            var token = new SessionToken { ID = Guid.NewGuid(), ExpireDate = new DateTime(2030, 1, 2) };
            var info = RoundTrip(new SessionInfo { Key = "key", UserID = 9, APIVersion = "3", BDRSVersion = "20", Tokens = new[] { token } }, out xml);
            Assert.Equal(new object[] { "key", 9, token.ID, token.ExpireDate }, new object[] { info.Key, info.UserID, info.Tokens[0].ID, info.Tokens[0].ExpireDate });

            var properties = RoundTrip(new Dataroom { Properties = new[] { new PropertyAndValue { Key = "LogoURL", Value = "https://x/logo.png" } } }, out xml);
            // The property added as PropertyAndValue is read back through stringAndanyType, the
            // type the test expects the deserializer to produce.
            Assert.Equal("https://x/logo.png", ((stringAndanyType)properties.Properties[0]).Value);

            // Each right is a bit of its own, so it goes on the wire under its own name.
            Assert.Equal(PermissionBits.SystemDeleteDRC, RoundTrip(PermissionBits.SystemDeleteDRC, out xml));
            // The enum member is written by its name between element tags.
            Assert.Contains(">SystemDeleteDRC<", xml);
        }

        /// <summary>
        /// Writes the value to memory, keeps the UTF-8 text for assertions, rewinds the stream to 0
        /// (ReadObject would otherwise start at the end), and reads a copy back.
        /// </summary>
        private static T RoundTrip<T>(T value, out string xml)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                xml = System.Text.Encoding.UTF8.GetString(stream.ToArray());
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        /// <summary>
        /// The method is found by name on ISessionService. The next step in the pipeline ignores
        /// its input and always returns the given value, so the behavior sees that method return it
        /// without any service call.
        /// </summary>
        private static IMethodReturn Invoke(IInterceptionBehavior behavior, string method, object returnValue)
        {
            var call = new Call { MethodBase = typeof(ISessionService).GetMethod(method) };
            return behavior.Invoke(call, () => (input, getNext) => new Return { ReturnValue = returnValue });
        }

        /// <summary>
        /// Inputs returns the object itself and its indexer always yields null, so every parameter
        /// the behavior reads comes back null.
        /// </summary>
        private class Call : IMethodInvocation, IParameterCollection
        {
            public MethodBase MethodBase { get; set; }

            public IParameterCollection Inputs => this;

            public object this[int index] => null;
        }

        /// <summary>
        /// Exception stays null, so the behavior sees a call that returned normally with
        /// ReturnValue.
        /// </summary>
        private class Return : IMethodReturn
        {
            public object ReturnValue { get; set; }

            public Exception Exception { get; set; }
        }
    }
}
