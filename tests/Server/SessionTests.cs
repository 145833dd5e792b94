/*
 * Runs the SydaRel ServiceClient against a dataroom server whose URL is read from a server.url
 * file. It covers login and logout, a wrong password, the PIN flow for a protected dataroom,
 * connecting with certificate pinning attempted, and a ping. Room names, folder contents, the
 * phone suffix and the PIN are the values the server was seeded with. Session tokens go to a fixed
 * temporary folder set once by the static constructor. The "SydaRel static state" collection keeps
 * other classes that change that static setting from running at the same time.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using SydaRel;
using SydaRel.EvdavexServices;
using Xunit;

namespace Evdavex.Tests.Server
{
    /// <summary>
    /// SydaRel's client against the dataroom server stand-in (stubs/DataroomServer), which .ci/run
    /// starts with stubs/DataroomServer/start.sh before the tests (seed: stubs/DataroomServer/seed.xml).
    /// </summary>
    [Collection("SydaRel static state")]
    public class SessionTests
    {
        /// <summary>
        /// Read on every access. DATAROOM_SERVER_DIR overrides the default folder, and Trim drops a
        /// trailing newline from the file.
        /// </summary>
        static Uri Url => new Uri(File.ReadAllText(Path.Combine(
            Environment.GetEnvironmentVariable("DATAROOM_SERVER_DIR") ?? Path.Combine(Path.GetTempPath(), "dataroomserver"), "server.url")).Trim());

        static SessionTests()
        {
            SessionTokenRepository.TokenDirectory = Path.Combine(Path.GetTempPath(), "evdavex-tests-tokens");
        }

        /// <summary>
        /// The default password is the valid one; passing anything else gives a failing login.
        /// </summary>
        static ServiceClient Client(string password = "alice-secret") =>
            new ServiceClient(new ServiceUserNamePasswordConnection { Url = Url, UserName = "alice@example.com", Password = password });

        /// <summary>
        /// Lists every dataroom with the CheckOut property requested. Single throws if the name is
        /// missing or appears twice.
        /// </summary>
        static Dataroom Room(ServiceClient client, string name) =>
            client.DataroomService.GetDatarooms(DataroomFields.All, new[] { "CheckOut" }, 0, int.MaxValue).DataSource.Single(d => d.Name == name);

        /// <summary>
        /// Assert.Throws needs exactly FaultException&lt;EvdavexFault&gt;; the sub-code is returned
        /// for comparison.
        /// </summary>
        static EvdavexFaultCode SubCodeOf(Action call) => Assert.Throws<FaultException<EvdavexFault>>(call).Detail.SubCode;

        [Fact]
        public void Login_DataCallsCarryTheSession_LogoutEndsIt()
        {
            var client = Client();
            // Connect returns a flags value, so only the success bit is tested here.
            Assert.True(client.Connect().HasFlag(ServiceConnectionResult.ConnectionSucceeded));

            var atlas = Room(client, "Project Atlas");
            Assert.Equal("1", atlas.Properties.Single(p => p.Key == "CheckOut").Value);
            var children = client.DataroomService.GetItems(atlas.RootFolderID, null, ItemFields.All, 0, int.MaxValue, ItemOrder.Name, SortDirection.Ascending);
            Assert.Equal(new[] { "Contracts", "Financials" }, children.DataSource.Select(i => i.Name));

            // The key is kept before Disconnect and then used directly. The server is expected to
            // reject it as an invalid session.
            var key = client.SessionInfo.Key;
            client.Disconnect();
            Assert.Equal(EvdavexFaultCode.AccessDenied_InvalidSession, SubCodeOf(() => client.SessionService.SMSRequest(key, atlas.ID)));
        }

        [Fact]
        public void WrongPassword_FailsWithTheServersFault()
        {
            var fault = Assert.Throws<FaultException<EvdavexFault>>(() => Client("wrong").Connect());
            Assert.Equal(EvdavexFaultCode.LoginFailed, fault.Detail.Code);
        }

        [Fact]
        public void Pin_RequestAndValidate_OpensTheDataroom()
        {
            var client = Client();
            client.Connect();
            var board = Room(client, "Board Room");
            // The Board Room needs a PIN first, so even its root items are refused.
            Assert.Equal(EvdavexFaultCode.AccessDenied_SMSRequired, SubCodeOf(() => client.DataroomService.GetRootItems(board.ID, ItemFields.None)));

            // A wrong PIN gives no tokens. A new RequestPIN followed by the seeded PIN gives
            // exactly one token.
            Assert.EndsWith("101", client.RequestPIN(board.ID).Receiver);
            Assert.Empty(client.ValidatePIN("000000"));
            client.RequestPIN(board.ID);
            Assert.Single(client.ValidatePIN("482913"));

            // Terms are accepted before the root folder is listed.
            client.DataroomService.AcceptTermsAndConditions(board.ID, null);
            Assert.Contains("Minutes", client.DataroomService.GetItems(board.RootFolderID, null, ItemFields.All, 0, int.MaxValue, ItemOrder.Name, SortDirection.Ascending).DataSource.Select(i => i.Name));
            client.Disconnect();
        }

        [Fact]
        public void PinCheckOnConnect_IsSkippedWhenTheServerHasNoPinMessage()
        {
            var client = new ServiceClient(new ServiceUserNamePasswordConnection
            {
                Url = Url, UserName = "alice@example.com", Password = "alice-secret",
                CertificatePinningOptions = CertificatePinningOption.TryCheckCertificate
            });

            var result = client.Connect();
            // Exact equality: both flags must be set and no other.
            Assert.Equal(ServiceConnectionResult.VerifyCertificateFailedNotSupported | ServiceConnectionResult.ConnectionSucceeded, result);
            client.Disconnect();
        }

        [Fact]
        public void Ping_AnswersWithTheServerTime()
        {
            var info = Client().PingService.Ping();
            // A five-minute window either side of UtcNow allows for clock differences and expects
            // the time in UTC.
            Assert.InRange(info.ServerTime, DateTime.UtcNow.AddMinutes(-5), DateTime.UtcNow.AddMinutes(5));
        }
    }
}
