/*
 * Abstract hook for subclasses to receive each Unity log message, with its stack trace and log
 * type.
 */
using UnityEngine;
using LitJson;


public abstract class BuglyCallback
{
	public abstract void OnApplicationLogCallbackHandler(string condition, string stackTrace, LogType type);
}
