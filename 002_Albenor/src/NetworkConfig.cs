/*
 * Holds shared network settings: a factory that returns a new network object for each NetworkType,
 * fixed sizes and echo timings, an initially empty static list of message ids, and a rolling
 * session id counter.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/**
 * @brief 网络的一些设置
 */
public class NetworkConfig {
	
	#region Network ByType
	/// <summary>
	/// WWWMessage and SimpleWWW both produce a SimpleWWWNetwork. An unknown type is logged and
	/// returns null, so callers must check for null.
	/// </summary>
	public static AbstractNetwork GetNetwork(NetworkType networkType) {
		switch (networkType) {
		case NetworkType.TcpMessage:
			return new TcpNetwork();
		case NetworkType.WWWMessage:
			return new SimpleWWWNetwork();
		case NetworkType.HttpMessage:
			return new HttpNetwork();
		case NetworkType.OfflineMessage:
			return new OfflineNetwork();
		case NetworkType.SimpleWWW:
			return new SimpleWWWNetwork();
		default:
			Debug.LogError("Unknown Message type[" + networkType + "]");
			return null;
		}
	}

	#endregion

	#region 一般配置

	public static readonly List<int> IgnoreEcryptionMessages = new List<int>();

	public static readonly int MessageBodySize = 9*1024;

	/// <summary>
	/// 短线检测-黄灯时间
	/// </summary>
	public const float ECHO_SHOW_ALERT_TIME = 0.2f;
	/// <summary>
	/// 短线检测-超时
	/// </summary>
	public const float ECHO_TIME_OUT = 60.0f;
	#endregion

	#region 以下内容为网络通信类型
	/// <summary>
	/// sessionid
	/// </summary>
	private static short _sessionId = 0;
	/// <summary>
	/// sessionId的getter方法
	/// </summary>
	/// <value>The session id.</value>
	public static short SessionId {
		// Every read advances the counter. The first read seeds it with Random.Range(0,
		// short.MaxValue) and returns seed+1. At 32766 the modulo gives 0, so that read returns 0
		// and the next read seeds a new random value.
		get {
			if (_sessionId == 0) {
				_sessionId = (short)UnityEngine.Random.Range(0, short.MaxValue);
			}
			if (_sessionId + 1 > short.MaxValue) {
				_sessionId = 1;
			}
			_sessionId =  (short)((_sessionId + 1) % short.MaxValue);
			return _sessionId;	
		}
	}

	#endregion
}
