/*
 * Captures Unity log output while forwarding it. Init puts this handler in place of Debug.logger's
 * previous one and subscribes LogCallback, which keeps bounded lists of all messages and of errors
 * and exceptions. Terminiate restores the saved handler, so Init must run before it or any
 * forwarding call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AlviBex
{
    public struct LogItem
    {
        public LogType logType;
        public string context;
    }

    public class LogHandler : ILogHandler
    {
        private List<LogItem> _records = new List<LogItem>();
        private List<LogItem> _errors = new List<LogItem>();
        private ILogHandler _defaultLogHandler = null;
        public LogType LogLevel { get; set; }
        public void Init()
        {
            LogLevel = LogType.Log;
            _defaultLogHandler = Debug.logger.logHandler;
            Debug.logger.logHandler = this;
            Application.logMessageReceived += LogCallback;
        }

        public void Terminiate()
        {
            Debug.logger.logHandler = _defaultLogHandler;
            Application.logMessageReceived -= LogCallback;
        }

        private void LogCallback(string condition, string stackTrace, LogType logType)
        {
            var item = new LogItem { logType = logType, context = condition };
            if (logType == LogType.Error)
            {
                _errors.Add(item);
            }
            else if (logType == LogType.Exception)
            {
                // Only exceptions get the stack trace appended to their stored text.
                item.context += stackTrace;
                _errors.Add(item);
            }
            _records.Add(item);

            // The list is trimmed on reaching 501 entries, dropping the oldest 250 and leaving
            // 251.
            if (_records.Count > 500)
                _records.RemoveRange(0, 250);

            if (_errors.Count > 500)
                _errors.RemoveRange(0, 250);
        }

        public void LogException(Exception exception, UnityEngine.Object context)
        {
            // Exceptions skip the LogLevel filter.
            _defaultLogHandler.LogException(exception, context);
        }
        public void LogFormat(LogType logType, UnityEngine.Object context, string format, params object[] args)
        {
            // This uses the LogType enum order: with LogLevel Warning, Log messages are dropped
            // but Error passes.
            if (logType <= LogLevel)
                _defaultLogHandler.LogFormat(logType, context, format, args);

        }
        public List<LogItem> GetRecords()
        {
            // Returns the live list, which later callbacks and Clear modify.
            return _records;
        }
        public List<LogItem> GetErrors()
        {
            return _errors;
        }
        public void Clear()
        {
            _records.Clear();
            _errors.Clear();
        }
    }
}
