/*
 * Tests the scheduled task service and the file logger that uses it. The scheduler tests register
 * an action and poll a counter with SpinWait until it reaches the expected value or ten seconds
 * pass. They terminate the service in finally so the scheduled work stops even after a failed
 * assertion. FileLoggingTests wires a FileLoggingService subclass to small settings and
 * file-system doubles and a real scheduler. It writes into a per-instance temporary directory and
 * reads every file there back as one string to see what reached disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Evdavex.Common;
using Evdavex.IO;
using Evdavex.Threading;
using Xunit;

namespace Evdavex.Tests.Foundation
{
    public class ScheduledTaskTests
    {
        [Fact]
        public void ARecurringActionRunsRepeatedly()
        {
            IScheduledTaskService service = new ScheduledTaskService(new DateTimeService(), new TaskService());
            int runs = 0;
            try
            {
                // The action runs on another thread than the assertion, so the counter is changed
                // with Interlocked. With a 20 ms interval, reaching two runs shows that the action
                // repeated.
                service.RegisterPlannedAction("tick", TimeSpan.FromMilliseconds(20), ScheduleType.Recurring, () => Interlocked.Increment(ref runs));
                Assert.True(SpinWait.SpinUntil(() => runs >= 2, TimeSpan.FromSeconds(10)));
            }
            finally
            {
                ((ITerminationPart)service).Terminate();
            }
        }

        [Fact]
        public void AnApplicationStartActionRunsOnce()
        {
            IScheduledTaskService service = new ScheduledTaskService(new DateTimeService(), new TaskService());
            int runs = 0;
            try
            {
                // Zero delay with OnApplicationStart. After the first run the test waits 300 ms
                // and still expects exactly one run, so any repeat inside that window fails it.
                service.RegisterPlannedAction("start", TimeSpan.Zero, ScheduleType.OnApplicationStart, () => Interlocked.Increment(ref runs));
                Assert.True(SpinWait.SpinUntil(() => runs > 0, TimeSpan.FromSeconds(10)));
                Thread.Sleep(300);
                Assert.Equal(1, runs);
            }
            finally
            {
                ((ITerminationPart)service).Terminate();
            }
        }
    }

    public class FileLoggingTests : IDisposable
    {
        private class Settings : ILoggingSettingsService, IPathCombineSettingsService
        {
            public LoggingLevel LoggingLevel { get; set; }
            public string DirectoryForLogFiles { get; set; }
            public string ScheduledActionFlusLogIdentifier => "FlushLog";
            /// <summary>
            /// LogText joins all files, so it does not matter how the written lines are split
            /// across files.
            /// </summary>
            public int MaxLinesPerFile => 100;
            public string NewLine => Environment.NewLine;
            public Encoding Encoding => Encoding.UTF8;
            public char DirectorySeparatorChar => Path.DirectorySeparatorChar;
            public char VolumeSeparatorChar => Path.VolumeSeparatorChar;
        }

        private class FileSystem : IFileSystemService
        {
            public bool FileExists(string path) => File.Exists(path);
            /// <summary>
            /// FileMode.OpenOrCreate lets the logger open a log file that does not exist yet. Every
            /// folder and listing member throws, so the logger is expected to need only these two.
            /// </summary>
            public IStream OpenFile(string path) => new WrappingSystemStream(File.Open(path, FileMode.OpenOrCreate));
            public bool FolderExists(string path) => throw new NotSupportedException();
            public bool CreateFolder(string path) => throw new NotSupportedException();
            public bool DeleteFolder(string path) => throw new NotSupportedException();
            public System.Collections.Generic.IEnumerable<string> GetFiles(string path) => throw new NotSupportedException();
            public System.Collections.Generic.IEnumerable<string> GetFolders(string path) => throw new NotSupportedException();
            public bool DeleteFile(string path) => throw new NotSupportedException();
        }

        private class Logger : FileLoggingService
        {
            public Logger(Settings settings, IScheduledTaskService scheduler)
                : base(settings, new DateTimeService(), new PathCombineService(settings), scheduler, new TaskService(), new FileSystem()) { }
        }

        /// <summary>
        /// Info is the threshold: the Verbose message logged through Log is expected to be dropped.
        /// </summary>
        private readonly Settings settings = new Settings { LoggingLevel = LoggingLevel.Info, DirectoryForLogFiles = Path.Combine(Path.GetTempPath(), "evdavex-log-" + Guid.NewGuid().ToString("N")) };
        /// <summary>
        /// One scheduler is shared by the loggers of a test and stopped in Dispose before the log
        /// directory is removed.
        /// </summary>
        private readonly ScheduledTaskService scheduler = new ScheduledTaskService(new DateTimeService(), new TaskService());

        public FileLoggingTests() { Directory.CreateDirectory(settings.DirectoryForLogFiles); }

        public void Dispose()
        {
            ((ITerminationPart)scheduler).Terminate();
            Directory.Delete(settings.DirectoryForLogFiles, true);
        }

        /// <summary>
        /// Concatenates every file in the log directory; the tests only ever look for substrings.
        /// </summary>
        private string LogText() => string.Concat(Directory.GetFiles(settings.DirectoryForLogFiles).Select(File.ReadAllText));

        [Fact]
        public void AnErrorIsWrittenToTheLogFileAtOnce()
        {
            // Error is expected on disk right away, with no flush.
            new Logger(settings, scheduler).Log(LoggingLevel.Error, "disk {0} failed", "C");

            Assert.Contains("disk C failed", LogText());
        }

        [Fact]
        public void LevelFilterQueueAndFlush()
        {
            // The three calls show three behaviours. The Verbose Log below Info is dropped. The
            // Verbose LogEssential is written at once despite the level. The Info Log is held in a
            // queue until FlushLog, which is called explicitly through IFlushableLogger.
            var logger = new Logger(settings, scheduler);
            logger.Log(LoggingLevel.Verbose, "dropped");
            logger.LogEssential(LoggingLevel.Verbose, "essential");
            logger.Log(LoggingLevel.Info, "queued");

            Assert.Contains("essential", LogText());
            Assert.DoesNotContain("queued", LogText());

            ((IFlushableLogger)logger).FlushLog();
            Assert.Contains("queued", LogText());
            Assert.DoesNotContain("dropped", LogText());
        }
    }
}
