using UnityEngine;
using System.Collections;
using System;
using Albenor.Commons.Asynchronous;

public class HttpUtils
{
    /// <summary>
    /// 网络post请求
    /// </summary>
    /// <param name="uri"></param>
    /// <param name="bytes"></param>
    /// <returns></returns>
	public static IAsyncResult<HttpResult> Post(string uri, byte[] bytes)
    {
        AsyncResult<HttpResult> result = new AsyncResult<HttpResult>();
        Task task = new Task(DoPost(uri, bytes, (www) => {
            // Any non-empty error string fails the result, and no HttpResult is built.
            if (!string.IsNullOrEmpty(www.error))
            {
                result.SetException(www.error, true);
                return;
            }
            HttpResult vo = new HttpResult()
            {
                texture = www.texture,
                text = www.text,
            };
            result.SetResult(vo, true);
        }), true);

        return result;
    }

    private static IEnumerator DoPost(string uri, byte[] bytes, Action<WWW> callback)
    {
        using (WWW www = new WWW(uri, bytes))
        {
            yield return www;
            if (www.error == null)
            {
                // Logs the payload size in megabytes; for example, 1048576 bytes logs 1.
                Debug.logger.Log(string.Format("upload success {0}m", bytes.Length / 1024.0 / 1024.0));
            }
            else
            {
                Debug.logger.Log(www.error);
            }
            // Clears only this local reference; the caller's array is unaffected.
            bytes = null;
            if (callback != null)
            {
                callback(www);
            }
        } 
    }


    public static IAsyncResult<HttpResult> Get(string url)
    {
        AsyncResult<HttpResult> result = new AsyncResult<HttpResult>();
        Task task = new Task(DoGet(url, (www) => {
            if (!string.IsNullOrEmpty(www.error))
            {
                result.SetException(www.error, true);
                return;
            }
            HttpResult vo = new HttpResult()
            {
                texture = www.texture,
                text = www.text,
            };
            result.SetResult(vo, true);
        }), true);

        return result;
    }

    private static IEnumerator DoGet(string uri,  Action<WWW> callback)
    {
        using (WWW www = new WWW(uri))
        {
            yield return www;
            if (www.error != null)
            {
                Debug.logger.Log(www.error);
            }
            if (callback != null)
            {
                callback(www);
            }
        }
    }
}

/// <summary>
/// Response data read from a WWW: its texture and its text.
/// </summary>
public class HttpResult
{
    public Texture2D  texture;
    public string text;
}
