/*
 * Provides one shared log4net logger to the whole program. The static field is built on the first
 * use of any Log member, and it sets logging up only when the assembly's log4net repository is not
 * yet configured. In that case a size-rolling file appender writing at Debug level is added to the
 * root logger. Every Debug, Info, Warn, Error and Fatal wrapper forwards to that same logger, with
 * or without an exception.
 */
using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace time.track.utils.Shared
{
    /// <summary>
    /// The programs' log: one log4net logger, written to a file beside the program
    /// (&lt;program&gt;.log) unless the program's own configuration already set log4net up.
    /// </summary>
    public static class Log
    {
        #region Member Variables

        /// <summary>
        /// The static initializer runs once per process, so the setup in CreateLogger happens at
        /// most once however many callers log.
        /// </summary>
        private static readonly ILog _logger = CreateLogger();

        #endregion

        #region Logger

        private static ILog CreateLogger()
        {
            var hierarchy = (Hierarchy)LogManager.GetRepository(typeof(Log).Assembly);
            // Configured is already true when the program's own configuration set log4net up; its
            // appenders are then left untouched.
            if (!hierarchy.Configured)
            {
                // The log file is named after the running program, so a program started as app.exe
                // writes app.log in its base directory.
                string name = Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
                var layout = new PatternLayout("%date [%thread] %-5level %message%newline%exception");
                // The layout and the appender both need ActivateOptions after their properties are
                // set, or log4net does not apply those properties.
                layout.ActivateOptions();
                // Once the file reaches 10MB it is rolled over, and at most five older files are
                // kept.
                var appender = new RollingFileAppender
                {
                    File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".log"),
                    AppendToFile = true,
                    RollingStyle = RollingFileAppender.RollingMode.Size,
                    MaxSizeRollBackups = 5,
                    MaximumFileSize = "10MB",
                    Layout = layout
                };
                appender.ActivateOptions();
                hierarchy.Root.AddAppender(appender);
                hierarchy.Root.Level = log4net.Core.Level.Debug;
                hierarchy.Configured = true;
            }
            // The logger named "time.track" has no level of its own, so it inherits the root's
            // appenders and its Debug level.
            return LogManager.GetLogger(typeof(Log).Assembly, "time.track");
        }

        #endregion

        #region Methods

        public static void Debug(object message) => _logger.Debug(message);

        public static void Debug(object message, Exception ex) => _logger.Debug(message, ex);

        public static void Info(object message) => _logger.Info(message);

        public static void Info(object message, Exception ex) => _logger.Info(message, ex);

        public static void Warn(object message) => _logger.Warn(message);

        public static void Warn(object message, Exception ex) => _logger.Warn(message, ex);

        public static void Error(object message) => _logger.Error(message);

        public static void Error(object message, Exception ex) => _logger.Error(message, ex);

        public static void Fatal(object message) => _logger.Fatal(message);

        public static void Fatal(object message, Exception ex) => _logger.Fatal(message, ex);

        #endregion
    }
}
