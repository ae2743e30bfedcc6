using System;
using UnityEngine;

/// <summary>
/// Plays one full-screen video at a time (the intro and the CG) on a MediaPlayerCtrl kept on its
/// own object for the whole run; the callback given to PlayVideo runs when that video ends.
/// </summary>
public class VideoManager : MonoBehaviour
{
    private static VideoManager mInstance;
    private MediaPlayerCtrl mPlayer;
    private Action mOnEnd;

    public static VideoManager instance
    {
        get
        {
            if (mInstance == null)
            {
                GameObject go = new GameObject("VideoManager");
                DontDestroyOnLoad(go);
                mInstance = go.AddComponent<VideoManager>();
            }
            return mInstance;
        }
    }

    /// <summary>Loads and plays the file at path; onEnd runs once, when it ends.</summary>
    public void PlayVideo(string path, Action onEnd)
    {
        if (mPlayer == null)
        {
            mPlayer = gameObject.EnsureComponent<MediaPlayerCtrl>();
            mPlayer.m_bFullScreen = true;
            mPlayer.m_bLoop = false;
            mPlayer.OnEnd += OnVideoEnd;
        }
        mOnEnd = onEnd;
        mPlayer.Load(path);
    }

    private void OnVideoEnd()
    {
        Action onEnd = mOnEnd;
        mOnEnd = null;
        if (onEnd != null)
        {
            onEnd();
        }
    }

    /// <summary>True while a video is loaded, playing or not.</summary>
    public bool HaveVideo()
    {
        return mPlayer != null && mPlayer.GetCurrentState() != MediaPlayerCtrl.MEDIAPLAYER_STATE.NOT_READY;
    }

    public bool IsPlay()
    {
        return mPlayer != null && mPlayer.GetCurrentState() == MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING;
    }

    /// <summary>Stops the video and runs its end callback, as if it had played to the end.</summary>
    public void Stop()
    {
        if (mPlayer != null)
        {
            mPlayer.Stop();
        }
        OnVideoEnd();
    }

    /// <summary>Unloads the video without running its callback.</summary>
    public void Release()
    {
        mOnEnd = null;
        if (mPlayer != null)
        {
            mPlayer.UnLoad();
        }
    }
}
