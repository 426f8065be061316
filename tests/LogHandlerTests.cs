/*
 * Checks LogHandler through the handler Debug.logger gives after Init: level filtering, detaching
 * on Terminiate, error stack traces, trimming past 500 entries and Clear. xUnit builds a new
 * instance for each test.
 */
using System;
using System.Runtime.ExceptionServices;
using AlviBex;
using UnityEngine;
using Xunit;

public class LogHandlerTests : IDisposable
{
    private LogHandler _handler = new LogHandler();
    private ILogHandler _logHandler;

    public LogHandlerTests()
    {
        _handler.Init();
        _logHandler = Debug.logger.logHandler;
    }

    public void Dispose()
    {
        _handler.Terminiate();
    }

    [Fact]
    public void PassesOnCallsAtOrBelowLogLevelUntilTerminiate()
    {
        _logHandler.LogFormat(LogType.Log, null, "log");
        _logHandler.LogFormat(LogType.Exception, null, "exception");
        _handler.Terminiate();
        // This reads Debug.logger afresh, and the test expects this call, made after Terminiate,
        // to leave no record or error.
        Debug.logger.logHandler.LogException(new Exception("after"), null);
        Assert.Equal("log", Assert.Single(_handler.GetRecords()).context);
        Assert.Empty(_handler.GetErrors());
    }

    [Fact]
    public void KeepsErrorsWithStackTraceAndDropsTheOldest250Past500UntilCleared()
    {
        _handler.LogLevel = LogType.Exception;
        _logHandler.LogFormat(LogType.Exception, null, "exception");
        // SetCurrentStackTrace gives this never-thrown exception a stack trace, which the stub
        // passes on as the log's stack trace.
        _logHandler.LogException(ExceptionDispatchInfo.SetCurrentStackTrace(new Exception("failed")), null);
        Assert.All(_handler.GetErrors(), error => Assert.Contains(nameof(LogHandlerTests), error.context));
        for (var i = 2; i <= 500; i++)
        {
            // Each Error call adds one record and one error, so at i = 2 the two earlier calls
            // give 2 + 2 = 4.
            Assert.Equal(2 * i, _handler.GetRecords().Count + _handler.GetErrors().Count);
            _logHandler.LogFormat(LogType.Error, null, i.ToString());
        }
        // Logging "500" makes 501 entries, so dropping the oldest 250 leaves "250" to "500".
        Assert.Equal("250", _handler.GetRecords()[0].context);
        Assert.Equal(_handler.GetRecords(), _handler.GetErrors());
        _handler.Clear();
        Assert.Empty(_handler.GetRecords());
        Assert.Empty(_handler.GetErrors());
    }
}
