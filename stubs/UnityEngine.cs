// A plain stand-in for the Unity engine.
using System;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public class Object { }

    public interface ILogHandler
    {
        void LogFormat(LogType logType, Object context, string format, params object[] args);
        void LogException(Exception exception, Object context);
    }

    public class Logger
    {
        public ILogHandler logHandler = new ConsoleLogHandler();
    }

    public static class Debug
    {
        public static Logger logger = new Logger();
    }

    public static class Application
    {
        public static event Action<string, string, LogType> logMessageReceived;

        internal static void Log(LogType logType, string condition, string stackTrace)
        {
            // This stub prints the message to standard output, while Unity writes it to its own
            // console and log file.
            Console.WriteLine(condition);
            logMessageReceived?.Invoke(condition, stackTrace, logType);
        }
    }

    internal class ConsoleLogHandler : ILogHandler
    {
        public void LogFormat(LogType logType, Object context, string format, params object[] args)
        {
            Application.Log(logType, string.Format(format, args), Environment.StackTrace);
        }
        public void LogException(Exception exception, Object context)
        {
            Application.Log(LogType.Exception, exception.Message, exception.StackTrace);
        }
    }
}
