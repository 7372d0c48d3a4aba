/*
 * Static facade over one log4net logger: every public overload funnels into one of two private
 * Logging methods that pass the level, message and exception to ILogger.Log.
 */
using log4net;
using log4net.Core;
using System;
using System.Reflection;

namespace WebApi
{
    public static class Logger
    {
        /// <summary>
        /// Runs once, on first use of Logger, and fetches the logger named "Logger".
        /// </summary>
        static Logger() => Log = LoggerManager.GetLogger(Assembly.GetCallingAssembly(), "Logger");

        private static ILogger Log { get; set; }

        public static void Info(object msg) => Logging(Level.Info, msg);
        public static void Info(object msg, Exception ex) => Logging(Level.Info, msg, ex);
        /// <summary>
        /// Exception-only overloads log the exception's Message; a null exception logs a null
        /// message instead of throwing.
        /// </summary>
        public static void Info(Exception ex) => Logging(Level.Info, ex?.Message, ex);

        public static void Warn(object msg) => Logging(Level.Warn, msg);
        public static void Warn(object msg, Exception ex) => Logging(Level.Warn, msg, ex);
        public static void Warn(Exception ex) => Logging(Level.Warn, ex?.Message, ex);

        public static void Error(object msg) => Logging(Level.Error, msg);
        public static void Error(object msg, Exception ex) => Logging(Level.Error, msg, ex);
        public static void Error(Exception ex) => Logging(Level.Error, ex?.Message, ex);

        public static void Debug(object msg) => Logging(Level.Debug, msg);
        public static void Debug(object msg, Exception ex) => Logging(Level.Debug, msg, ex);
        public static void Debug(Exception ex) => Logging(Level.Debug, ex?.Message, ex);

        public static void Fatal(object msg) => Logging(Level.Fatal, msg);
        public static void Fatal(object msg, Exception ex) => Logging(Level.Fatal, msg, ex);
        public static void Fatal(Exception ex) => Logging(Level.Fatal, ex?.Message, ex);

        /// <summary>
        /// typeof(Logger) is passed as the boundary type so log4net reports the caller of Logger,
        /// not this class, as the location.
        /// </summary>
        private static void Logging(Level level, object msg, Exception ex) => Log.Log(typeof(Logger), level, msg, ex);
        private static void Logging(Level level, object msg) => Log.Log(typeof(Logger), level, msg, null);
    }
}
