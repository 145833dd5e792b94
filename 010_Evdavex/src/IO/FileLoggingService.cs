/*
 * Formats log messages into timestamped lines, queues them and appends them in batches to numbered
 * log files that rotate after a configured line count. The first message that passes the level
 * filter creates the first file and registers a recurring two-second action that drains the queue
 * through Close. Close is also called right away for essential messages, for messages at Error
 * level or below, and whenever direct writing is on. Initialize and Close share the instance lock,
 * so file rotation and draining never run at the same time. Failed appends are retried a few times
 * and then the batch is given up.
 */
namespace Evdavex.IO
{
    using System;
    using System.Collections.Concurrent;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Evdavex.Common;
    using Evdavex.Threading;

    /// <summary>
    /// 	Logging service that queues messages and writes them to log files.
    /// </summary>
    public abstract class FileLoggingService : ILoggingService, IFlushableLogger, IDisposable
    {
        /// <summary>
        /// 	The current log-message queue
        /// </summary>
        private readonly ConcurrentQueue<string> messageQueue = new ConcurrentQueue<string>();

        /// <summary>
        /// 	Collects certain settings
        /// </summary>
        private readonly ILoggingSettingsService loggingSettingsService;

        /// <summary>
        /// 	Service for generating timestamps
        /// </summary>
        private readonly IDateTimeService dateTimeService;

        /// <summary>
        /// 	Service to combine paths
        /// </summary>
        private readonly IPathCombineService pathCombineService;

        /// <summary>
        /// 	Service for registering scheduled actions
        /// </summary>
        private readonly IScheduledTaskService scheduledTaskService;

        /// <summary>
        /// 	Service for delaying processes
        /// </summary>
        private readonly ITaskService taskService;

        /// <summary>
        /// 	Service for saving logfiles
        /// </summary>
        private readonly IFileSystemService fileSystemService;

        /// <summary>
        /// 	Whether the logfile has been initialized already
        /// </summary>
        private bool isInitialized;

        /// <summary>
        /// 	How many lines were written to the current file
        /// </summary>
        private int linesInCurrentFile;

        /// <summary>
        /// 	Number of the last file that was started
        /// </summary>
        private int fileNumber;

        /// <summary>
        /// 	File to which messages are to be written
        /// </summary>
        private string currentFile;

        /// <summary>
        /// 	The line endings
        /// </summary>
        private string newLine;

        /// <summary>
        /// 	Whether to write directly to the log
        /// </summary>
        private bool enableDirectWriting;

        /// <summary>
        /// Only stores the services; no file is chosen and no recurring action is registered until
        /// the first message passes the level filter in WriteLog.
        /// </summary>
        protected FileLoggingService(ILoggingSettingsService loggingSettingsService, IDateTimeService dateTimeService, IPathCombineService pathCombineService, IScheduledTaskService scheduledTaskService, ITaskService taskService, IFileSystemService fileSystemService)
        {
            this.loggingSettingsService = loggingSettingsService;
            this.dateTimeService = dateTimeService;
            this.pathCombineService = pathCombineService;
            this.scheduledTaskService = scheduledTaskService;
            this.taskService = taskService;
            this.fileSystemService = fileSystemService;
        }

        private string NewLine
        {
            get
            {
                // The line ending is read from the settings once and cached, so later changes to
                // the setting are not seen.
                return this.newLine ?? (this.newLine = this.loggingSettingsService.NewLine);
            }
        }

        public bool EnableDirectWriting
        {
            get
            {
                return this.enableDirectWriting;
            }

            set
            {
                this.enableDirectWriting = value;
            }
        }

        void IDisposable.Dispose()
        {
            // Drains whatever is still queued; the recurring flush action stays registered.
            this.Close();
        }

        public void Log(LoggingLevel level, string message, params object[] arguments)
        {
            this.WriteLog(level, false, message, arguments);
        }

        public void LogEssential(LoggingLevel level, string message, params object[] arguments)
        {
            this.WriteLog(level, true, message, arguments);
        }

        /// <summary>
        /// Builds the local timestamp and a three-digit file number, e.g. number 7 gives a name
        /// ending in " #007.log". CreateNewFile only steps past existing files while the returned
        /// name contains the number.
        /// </summary>
        protected virtual string GetFileName(DateTime nowLocal, int lastFileNumber)
        {
            return string.Format(@"{0:yyyy-MM-dd HHmmss} #{1:000}.log", nowLocal, lastFileNumber);
        }

        void IFlushableLogger.FlushLog()
        {
            // Direct writing makes every later message flush at once, so the recurring timer can
            // be unregistered before the queue is drained.
            EnableDirectWriting = true;
            scheduledTaskService.UnregisterRecurringAction(loggingSettingsService.ScheduledActionFlusLogIdentifier);
            this.Close();
        }

        private void Initialize()
        {
            if (isInitialized)
            {
                return;
            }

            // Double-checked locking: the flag is tested again under the lock so only one caller
            // creates the file and registers the timer.
            lock (this)
            {
                if (isInitialized)
                {
                    return;
                }

                // The flag is set before the error path below calls WriteLog again, so that nested
                // call returns from Initialize at once. Because the lock is reentrant, its Close
                // can still run on this thread.
                isInitialized = true;
                CreateNewFile();

                try
                {
                    scheduledTaskService.RegisterPlannedAction(loggingSettingsService.ScheduledActionFlusLogIdentifier, TimeSpan.FromSeconds(2), ScheduleType.Recurring, Close);
                }
                catch (Exception exception)
                {
                    // Without the recurring action nothing else would drain the queue, so every
                    // message is flushed immediately from here on.
                    EnableDirectWriting = true;
                    WriteLog(LoggingLevel.Error, true, @"Error registering flush log-file action: {0}", exception);
                }
            }
        }

        private void CreateNewFile()
        {
            linesInCurrentFile = 0;
            string directory = loggingSettingsService.DirectoryForLogFiles;
            string fileName;

            // The number keeps rising until the name is free. For example, if "#001" and "#002"
            // already exist, the loop stops at 3.
            do
            {
                fileNumber++;
                fileName = pathCombineService.Combine(directory, GetFileName(dateTimeService.NowLocal, fileNumber));
            }
            while (fileName.Contains(fileNumber.ToString()) && fileSystemService.FileExists(fileName));

            currentFile = fileName;
        }

        private void WriteLog(LoggingLevel level, bool essential, string message, params object[] arguments)
        {
            // Lower enum values are more severe: a message is dropped when its level is above the
            // configured level, unless it is essential.
            if (!essential && level > loggingSettingsService.LoggingLevel)
            {
                return;
            }

            Initialize();

            string text = FormatMessage(message, arguments);
            // Continuation lines of a multi-line message are prefixed by IndentLine, so each
            // queued entry starts with exactly one timestamp.
            if (text.Contains(NewLine))
            {
                string[] lines = text.Split(new[] { NewLine }, StringSplitOptions.None);
                text = lines[0] + string.Concat(lines.Skip(1).Select(x => IndentLine(x)));
            }

            // The level column is padded to the longest LoggingLevel name, so the message text
            // starts in the same column for every level.
            int levelWidth = Enum.GetNames(typeof(LoggingLevel)).Select(p => p.Length).Max();
            string line = string.Format("{0:yyyyMMdd HH:mm:ss.fff} {1,-" + levelWidth + "}: {2}", dateTimeService.NowLocal, level, text);
            messageQueue.Enqueue(line);

            if (EnableDirectWriting || essential || level <= LoggingLevel.Error)
            {
                Close();
            }
        }

        private string FormatMessage(string format, params object[] arguments)
        {
            // A null argument array is treated as no arguments.
            object[] args = arguments ?? new object[0];

            try
            {
                return string.Format(format, args);
            }
            catch (Exception)
            {
            }

            // When string.Format throws, for example a "{1}" placeholder with only one argument,
            // the raw format and the arguments joined by "||" are logged instead, with nulls shown
            // as "{null}".
            return string.Format(
                "Formatting Error for: (format:{0}) (args:{1})",
                format ?? "{null}",
                string.Join("||", args.Select(o => o != null ? o.ToString() : "{null}").ToArray()));
        }

        private void Close()
        {
            // Quick check outside the lock so the recurring timer costs little when nothing is
            // queued.
            if (messageQueue.Count <= 0)
            {
                return;
            }

            lock (this)
            {
                // The outer loop goes on until the queue is empty, which can span several files
                // when the batch is larger than the per-file limit.
                while (messageQueue.Count > 0)
                {
                    StringBuilder builder = new StringBuilder();

                    while (messageQueue.Count > 0 && linesInCurrentFile <= loggingSettingsService.MaxLinesPerFile)
                    {
                        string line;
                        if (!messageQueue.TryDequeue(out line))
                        {
                            // TryDequeue can fail if the queue was emptied between the Count check
                            // and the dequeue; the loop then tests Count again.
                            continue;
                        }

                        builder.AppendLine(line);
                        linesInCurrentFile++;
                    }

                    WriteWithRetry(builder.ToString(), currentFile);

                    // Once the line count reaches the limit, a new file number is chosen, so later
                    // batches go to the next file.
                    if (linesInCurrentFile >= loggingSettingsService.MaxLinesPerFile)
                    {
                        CreateNewFile();
                    }
                }
            }
        }

        private void WriteWithRetry(string message, string fileName)
        {
            Exception error;
            int attempt = 0;

            // At most three attempts, with a 100 ms sleep after each failure, the last one
            // included. If all three fail, the dequeued batch is not queued again.
            do
            {
                attempt++;
                error = AppendToFile(message, fileName);
                if (error != null)
                {
                    taskService.Sleep(TimeSpan.FromMilliseconds(100));
                }
            }
            while (error != null && attempt < 3);

            if (error != null && Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }

        private Exception AppendToFile(string message, string fileName)
        {
            try
            {
                using (IStream stream = fileSystemService.OpenFile(fileName))
                {
                    // The stream is positioned at its end so that each batch is appended after
                    // what is already in the file.
                    stream.Seek(stream.Length, SeekOrigin.Begin);
                    byte[] bytes = loggingSettingsService.Encoding.GetBytes(message);
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception error)
            {
                // The exception is returned rather than thrown, so WriteWithRetry can decide
                // whether to try again.
                return error;
            }

            return null;
        }

        private string IndentLine(string x)
        {
            // Puts a line break and a fixed run of spaces before each continuation line; the width
            // does not follow levelWidth.
            return this.NewLine + @"                               " + x;
        }
    }
}
