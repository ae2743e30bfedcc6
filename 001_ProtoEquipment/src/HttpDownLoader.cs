/*
 * Downloads a texture through HttpUtils.Get as an ILoader for LeQueue, optionally scaling it to a
 * thumbnail. Start polls the request each frame and stores a LoaderVo whose text is the string
 * given at construction. It then calls the single OnResult callback, on success only, and every
 * queued handler, and only after that reports IsDone.
 */
using UnityEngine;
using System.Collections;
using System;
using Albenor.Commons.Asynchronous;
using System.Collections.Generic;

/// <summary>
/// http下载器（下载且保存并缩小）
/// </summary>
public class HttpDownLoader : ILoader<LoaderVo>
{
    bool isDone = false;

    LoaderVo mResult;

    string mExStr;

    public string mUrl;

    Action<LoaderVo> mCallback;

    bool isThumb;
    List<Action<LoaderVo>> handerList = new List<Action<LoaderVo>>() ;
    public HttpDownLoader(string url, string exStr, bool isThumb = false)
    {
        mUrl = url;
        mExStr = exStr;
        this.isThumb = isThumb;
    }

    public bool IsDone()
    {
        return isDone;
    }

    public IEnumerator Start()
    {
        var result = HttpUtils.Get(mUrl);

        while (!result.IsDone)
        {
            yield return null;
        }

        if (result.Exception != null)
        {
            // On failure the result has no texture and the OnResult callback is skipped, but the
            // handlers still receive this LoaderVo.
            mResult = new LoaderVo(null, null, false);
        }
        else
        {
            var oldTexture = result.Result.texture;
            //压缩图符合条件，保存图
            Texture2D tex = null;
            if (isThumb)
            {
                tex = PhotoUtils.ThumbScaleTexture(oldTexture);
            }
            else
            {
                tex = oldTexture;
            }

            mResult = new LoaderVo(tex, mExStr, false);
            if (mCallback != null)
            {
                mCallback(mResult);
            }
        }

        InvokeHandlers(GetResult());

        // Set after the handlers have run, so LeQueue removes the loader only once they have all
        // been called.
        isDone = true;
    }



    public void OnResult(Action<LoaderVo> callback)
    {
        mCallback = callback;
    }

    public void AddCallback2HandleList(Action<LoaderVo> callback)
    {
        handerList.Add(callback);
    }

    public void InvokeHandlers(LoaderVo vo)
    {
        handerList.ForEach(handler => { handler(vo); });
    }

    public LoaderVo GetResult()
    {
        return mResult;
    }
}
