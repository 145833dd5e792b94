/*
 * Checks that settings written through SettingsService on a SqliteSettingsProvider are read back
 * by a second provider. The settings file is placed under a temporary XDG_DATA_HOME folder rather
 * than the user's real data folder. The environment variable is process-wide, so it is cleared and
 * the folder deleted in finally even when an assertion fails. The class belongs to the "Document
 * add-ins" collection, so xUnit runs it one at a time with the other classes of that collection.
 */
using System;
using System.IO;
using System.Linq;
using Evdavex.Client.Office.Core.DataContainer;
using Evdavex.Client.Office.Core.Setting;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Common;
using Xunit;

namespace Evdavex.Tests.Core
{
    [Collection("Document add-ins")]
    public class SettingsTests
    {
        private class NoLogging : ILoggingService
        {
            public void Log(LoggingLevel level, string message, params object[] arguments) { }
            public void LogEssential(LoggingLevel level, string message, params object[] arguments) { }
        }

        [Fact]
        public void SettingsAndServersAreReadBackFromTheSettingsFile()
        {
            var dataHome = Path.Combine(Path.GetTempPath(), "evdavex-core-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            try
            {
                using (var provider = new SqliteSettingsProvider(new NoLogging()))
                {
                    var settings = new SettingsService(provider, new DateTimeService());
                    settings.CacheDuration = 42;
                    // Saved with protocol and trailing slash and a SecureString password. After
                    // the reopen the test expects the URL without protocol or slash, and the same
                    // password when the secure string is read back.
                    settings.SaveServerConfig(new ServerConfig("https://dataroom.example/", false, "alice", SecurityUtil.GetSecureString("s3cret"), true));
                    Assert.StartsWith(dataHome, provider.SettingsFilePath);
                }

                // Opened only after the first provider was disposed, so the values have to come
                // from the file.
                using (var provider = new SqliteSettingsProvider(new NoLogging()))
                {
                    var settings = new SettingsService(provider, new DateTimeService());
                    Assert.Equal(42, settings.CacheDuration);
                    var server = settings.GetServers().Single();
                    Assert.Equal("dataroom.example", server.UrlWithoutProtocol);
                    Assert.Equal("alice", server.Username);
                    Assert.Equal("s3cret", SecurityUtil.GetStringFromSecure(server.Password));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
                if (Directory.Exists(dataHome)) Directory.Delete(dataHome, true);
            }
        }
    }
}
