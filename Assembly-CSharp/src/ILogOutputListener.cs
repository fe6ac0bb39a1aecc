/*
 * Contract for receiving a log message, its stack trace and its type.
 */
using UnityEngine;

public interface ILogOutputListener
{
	void OnLog(string condition, string stackTrace, LogType type);
}
