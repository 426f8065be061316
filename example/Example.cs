/*
 * Starts a LogHandler with Init, sends messages of several LogTypes and one exception through the
 * logger's handler, prints the context of each kept record and error, then clears and terminates.
 */
#:project ../src/AlviBex.csproj
using AlviBex;
using UnityEngine;

var handler = new LogHandler();
handler.Init();
var logHandler = Debug.logger.logHandler;
logHandler.LogFormat(LogType.Error, null, "Error");
logHandler.LogFormat(LogType.Log, null, "Log");
logHandler.LogFormat(LogType.Exception, null, "Above LogLevel");
logHandler.LogException(new Exception("Exception"), null);
foreach (var item in handler.GetRecords())
    Console.WriteLine("record: " + item.context);
foreach (var item in handler.GetErrors())
    Console.WriteLine("error: " + item.context);
handler.Clear();
handler.Terminiate();
