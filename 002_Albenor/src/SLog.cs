/*
 * Filters messages by severity before writing them to Unity's console as "[source] : content".
 * Exception also records each distinct exception text, whether or not its level lets it print, and
 * passes new ones to SendExceptionMessage.
 */
using System.Collections.Generic;
using UnityEngine;

using System;
using Albenor;
public class SLog
{
	public enum LogLevel
	{
		Info,
		Log,
		Warnning,
		Error,
		Exception
	}

	private const string LOG_FORMAT = "[{0}] : {1}";

	private const short CLIENT_EXCEPTION_MESSAGE = 80;

	public static LogLevel curMinLogLevel = LogLevel.Info;
	// 异常日志信息收集
	private static List<string> exceptionStringList = new List<string>();
	/// <summary>
	/// Relies on the enum order Info &lt; Log &lt; Warnning &lt; Error &lt; Exception. With
	/// curMinLogLevel set to Error, Warnning prints nothing while Error and Exception still print.
	/// </summary>
	private static bool CanDisplay(LogLevel type)
	{
		return type >= curMinLogLevel;
	}

	public static void Info(object source, object content)
	{
		if (CanDisplay(LogLevel.Log))
		{
			UnityEngine.Debug.Log(string.Format("[{0}] : {1}", source.ToString(), content.ToString()));
		}
	}

	public static void Log(object source, object content)
	{
		if (CanDisplay(LogLevel.Log))
		{
			UnityEngine.Debug.Log(string.Format("[{0}] : {1}", source.ToString(), content.ToString()));
		}
	}

	public static void Warnning(object source, object content)
	{
		if (CanDisplay(LogLevel.Warnning))
		{
			UnityEngine.Debug.LogWarning(string.Format("[{0}] : {1}", source.ToString(), content.ToString()));
		}
	}

	public static void Error(object source, object content)
	{
		if (CanDisplay(LogLevel.Error))
		{
			UnityEngine.Debug.LogError(string.Format("[{0}] : {1}", source.ToString(), content.ToString()));
		}
	}

	public static void Exception(object source, Exception content)
	{
		if (CanDisplay(LogLevel.Exception))
		{
			UnityEngine.Debug.LogError(string.Format("[{0}] : {1}", source.ToString(), content.ToString()));
		}
		CollectException(content);
	}

	static void SendExceptionMessage(string exStr)
	{
	}
	/// <summary>
	/// 收集异常信息
	/// </summary>
	static void CollectException(Exception e)
	{
		// The full ToString text, stack trace included, is the key for de-duplication, so an
		// exception with a different message or trace counts as new.
		string  newLog = e.ToString();

		if (exceptionStringList.Contains(newLog) )
		{
			return;
		}

		exceptionStringList.Add(newLog);


        SendExceptionMessage(e.ToString());
	}
}
