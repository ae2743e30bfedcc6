/*
 * Requests Google Cloud Translation v2 from Unity, both to translate text into a target language
 * and to detect the language of text. The static entry points lazily create one host GameObject
 * with this component so requests can run as coroutines. Each request builds a GET URL with the
 * key from GoogleTranslationSetting, polls a WWW until it is done or five seconds of real time
 * pass, and parses the JSON reply with SimpleJson. Results reach the caller only through the
 * callback, with null on bad input, timeout, HTTP error or unexpected JSON. Successful
 * translations go into a static cache shared by all requests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using SimpleJson;
using UnityEngine;

public class GoogleTranslationHelper : MonoBehaviour {
	/// <summary>
	/// Sole host for the coroutines; CheckInited recreates it whenever it compares equal to null,
	/// which includes after Unity has destroyed its GameObject.
	/// </summary>
	static GoogleTranslationHelper s_instance;

	public static void Trans(string target,string source,Action<string> callback){
		// A null source language leaves the service to detect it, because ProcessTrans then omits
		// the source parameter.
		Trans(null, target, source, callback);
	}

	public static void Trans(string sourceLanguage,string target,string source,Action<string> callback)
	{
		CheckInited();
		s_instance.Translate(sourceLanguage,target,source,callback);
	}
	
	public static void Check(string source,Action<string> callback){
		CheckInited();
		s_instance.CheckLocalLanguage(source,callback);
	}

	/// <summary>
	/// Must run before any use of s_instance, since StartCoroutine needs a live MonoBehaviour.
	/// </summary>
	static void CheckInited()
	{
		if(s_instance == null)
		{
			GameObject go = new GameObject();
			go.name = "GoogleTranslationHelper";
			go.AddComponent<GoogleTranslationHelper>();
			s_instance = go.GetComponent<GoogleTranslationHelper>();
		}
	}
	
	void CheckLocalLanguage(string source,Action<string> callback){
		StartCoroutine(CheckTrans(source,callback));
	}
	
	/// <summary>
	/// Reads the first candidate of the first detection, data.detections[0][0].language; a reply
	/// without data, or any parse exception, ends in a null callback.
	/// </summary>
	IEnumerator CheckTrans(string source,Action<string> callback){
		if(string.IsNullOrEmpty(source))
		{
			Debug.LogWarning("[SimpleGoogleTranslation] source should not be null!");
			callback.Invoke(null);
			yield break;
		}
		
		if(string.IsNullOrEmpty(GoogleTranslationSetting.API_KEY))
		{
			Debug.LogError("Google Translation API Key is null, Please fill it in GoogleTranslationSetting.cs");
			callback.Invoke(null);
			yield break;
		}
		
		string url = "https://translation.googleapis.com/language/translate/v2/detect?key=" + GoogleTranslationSetting.API_KEY;
		url += "&q=" + WWW.EscapeURL(source);
		
		// The timeout uses unscaled real time, so it still expires when Time.timeScale is zero;
		// for example, a start of 10.0 gives an expiry of 15.0.
		float timelimit = 5.0f;
		float beginTime = Time.realtimeSinceStartup;
		float expireTime = beginTime + timelimit;
		
		WWW www = new WWW(url);
		while(!www.isDone)
		{
			if(expireTime <= Time.realtimeSinceStartup)
			{
				// timeout
				Debug.LogWarning("[SimpleGoogleTranslation] request google trans time out!");
				callback.Invoke(null);
				yield break;
			}
			
			yield return null;
		}
		
		if(!string.IsNullOrEmpty(www.error))
		{
			Debug.LogWarning("Error happen when use google translate " + www.error + ", total response is " + www.text);
			callback.Invoke(null);
			yield break;
		}
		
		try
		{
			JsonObject jsonObj = SimpleJson.SimpleJson.DeserializeObject(www.text) as JsonObject;
			
			if(jsonObj["data"] != null)
			{
				JsonObject data = jsonObj["data"] as JsonObject;
				
				JsonArray detections = data["detections"] as JsonArray;
				JsonArray detectionitems = detections.ToArray()[0] as JsonArray;
				
				JsonObject transObj = detectionitems.ToArray()[0] as JsonObject;
				
				string result = transObj["language"] as string;
				callback.Invoke(result);
				yield break;
			}
			
		}catch(Exception ex)
		{
			Debug.LogError(ex.ToString());
		}
		
		callback.Invoke(null);
	}
	
	void Translate(string sourceLanguage, string target,string source,Action<string> callback)
	{
		StartCoroutine(ProcessTrans(sourceLanguage,target,source,callback));
	}
	
	IEnumerator ProcessTrans(string sourceLanguage, string target,string source,Action<string> callback)
	{
		if(string.IsNullOrEmpty(target))
		{
			Debug.LogWarning("[SimpleGoogleTranslation] target not found " + target);
			callback.Invoke(null);
			yield break;
		}
		
		if(string.IsNullOrEmpty(source))
		{
			Debug.LogWarning("[SimpleGoogleTranslation] source should not be null!");
			callback.Invoke(null);
			yield break;
		}
		
		if(string.IsNullOrEmpty(GoogleTranslationSetting.API_KEY))
		{
			Debug.LogError("Google Translation API Key is null, Please fill it in GoogleTranslationSetting.cs");
			callback.Invoke(null);
			yield break;
		}
		
		{
			// The cache is checked only after input validation and before any network call; its
			// key ignores sourceLanguage, so the same text and target share one entry whatever
			// source was requested.
			string cache = GetCache(source,target);
			if(!string.IsNullOrEmpty(cache))
			{
				callback(cache);
				yield break;
			}
		}
		
		string url = "https://translation.googleapis.com/language/translate/v2?key=" + GoogleTranslationSetting.API_KEY;
		url += "&target=" + target;
		
		if(!string.IsNullOrEmpty(sourceLanguage))
		{
			url += "&source=" + sourceLanguage;
		}
		
		// Only the query text is escaped; target and sourceLanguage are appended as given.
		url += "&q=" + WWW.EscapeURL(source);
		
		float timelimit = 5.0f;
		float beginTime = Time.realtimeSinceStartup;
		float expireTime = beginTime + timelimit;
		
		WWW www = new WWW(url);
		while(!www.isDone)
		{
			if(expireTime <= Time.realtimeSinceStartup)
			{
				// timeout
				Debug.LogWarning("[SimpleGoogleTranslation] request google trans time out!");
				callback.Invoke(null);
				yield break;
			}
			
			yield return null;
		}
		
		if(!string.IsNullOrEmpty(www.error))
		{
			Debug.LogWarning("Error happen when use google translate " + www.error + ", total response is " + www.text);
			callback.Invoke(null);
			yield break;
		}

		try
		{
			JsonObject jsonObj = SimpleJson.SimpleJson.DeserializeObject(www.text) as JsonObject;
			
			if(jsonObj["data"] != null)
			{
				JsonObject data = jsonObj["data"] as JsonObject;
				
				JsonArray translations = data["translations"] as JsonArray;
				JsonObject transObj = translations.ToArray()[0] as JsonObject;
				
				// The callback fires before caching, and only non-empty results are cached, so a
				// blank translation is requested again next time.
				string result = transObj["translatedText"] as string;
				callback.Invoke(result);
				
				if(!string.IsNullOrEmpty(result))
					DoCache(source,target,result);
				yield break;
			}

		}catch(Exception ex)
		{
			Debug.LogError(ex.ToString());
		}
		
		callback.Invoke(null);
	}
	
	
	/// <summary>
	/// Maps GetCacheKey(source, target) to translated text; it is static, so it outlives and is
	/// shared by every host instance.
	/// </summary>
	static Dictionary<string,string> m_transCache = new Dictionary<string, string>();
	
	static void DoCache(string source,string target,string result)
	{
		try
		{
			string key = GetCacheKey(source,target);
			
			// Duplicate keys keep the first stored translation.
			if(!m_transCache.ContainsKey(key))
			{
				m_transCache.Add(key,result);
			}
			
			// When an insert pushes Count past CACHE_MAX_LENGTH (for example 301 > 300), one entry
			// is removed: the first the dictionary enumerates, which Dictionary does not order by
			// age. The break stops enumeration right after Remove, so the changed collection is
			// not iterated further.
			if(m_transCache.Count > GoogleTranslationSetting.CACHE_MAX_LENGTH)
			{
				// remove cache
				foreach(string k in m_transCache.Keys)
				{
					m_transCache.Remove(k);
					break;
				}
			}
		}catch(Exception ex)
		{
		}
	}
	
	static string GetCache(string source,string target)
	{
		string result = null;
		m_transCache.TryGetValue(GetCacheKey(source,target),out result);
		return result;
	}
	
	/// <summary>
	/// Joins with an underscore: source "hello" and target "fr" give "hello_fr".
	/// </summary>
	static string GetCacheKey(string key,string target)
	{
		StringBuilder sb = new StringBuilder();
		sb.Append(key);
		sb.Append("_");
		sb.Append(target);
		
		return sb.ToString();
	}
}
