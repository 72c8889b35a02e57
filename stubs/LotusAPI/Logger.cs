// Stand-in for LotusAPI's logger (outside library, not served by any registry): every message
// goes, with its level and time, to each sink that was added.
using System;
using System.Collections.Generic;

namespace LotusAPI
{
    public enum LogLevel { Trace, Debug, Info, Success, Warning, Error, Fatal, Normal }

    /// <summary>A destination for log messages, such as LotusAPI.Controls.LogViewLogger.</summary>
    public interface ILogger
    {
        void Write(LogLevel level, DateTime time, string message);
    }

    public static class Logger
    {
        static readonly List<ILogger> _sinks = new List<ILogger>();

        public static void Add(ILogger logger)
        {
            lock (_sinks) _sinks.Add(logger);
        }

        static void Write(LogLevel level, string message)
        {
            ILogger[] sinks;
            lock (_sinks) sinks = _sinks.ToArray();
            var time = DateTime.Now;
            foreach (var sink in sinks) sink.Write(level, time, message);
        }

        public static void Trace(string message) => Write(LogLevel.Trace, message);
        public static void Debug(string message) => Write(LogLevel.Debug, message);
        public static void Info(string message) => Write(LogLevel.Info, message);
        public static void Warn(string message) => Write(LogLevel.Warning, message);
        public static void Error(string message) => Write(LogLevel.Error, message);
        public static void Log(string message) => Write(LogLevel.Normal, message);
    }
}
