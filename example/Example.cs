#:project ../src/AlviBex.csproj
using AlviBex;
using UnityEngine;

var handler = new LogHandler();
handler.Init();
var logger = Debug.logger.logHandler;
logger.LogFormat(LogType.Error, null, "Error");
logger.LogFormat(LogType.Log, null, "Log");
logger.LogFormat(LogType.Exception, null, "Above LogLevel");
logger.LogException(new Exception("Exception"), null);
foreach (var item in handler.GetRecords())
    Console.WriteLine("record: " + item.context);
foreach (var item in handler.GetErrors())
    Console.WriteLine("error: " + item.context);
handler.Clear();
handler.Terminiate();
