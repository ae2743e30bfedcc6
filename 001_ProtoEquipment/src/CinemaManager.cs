using System;
using Albenor.Commons.Bundles;
using CinemaDirector;
using UnityEngine;

/// <summary>
/// Plays story cutscenes: Execute loads the Cinema/&lt;movieId&gt; prefab and plays its Cutscene, one
/// at a time. The event point it was started with is reported to the server once (TrySendEvent),
/// and OnCinemeEndInvoke carries the movie id when the cutscene ends or is skipped.
/// </summary>
public class CinemaManager
{
    /// <summary>Playback speed while a QTE button waits for a tap (Slow); SlowBack restores 1.</summary>
    private const float SLOW_SPEED = 0.1f;

    private static CinemaManager mInstance;

    public static CinemaManager instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new CinemaManager();
            }
            return mInstance;
        }
    }

    public event SteinIntDele OnCinemeEndInvoke;

    /// <summary>When set, a scene's entry script opens no story UI.</summary>
    public bool ForceSkip;

    private int mMovieId;
    private int mEventPoint;
    private bool mEventSent;
    private Cutscene mCutscene;

    /// <summary>
    /// A movie started while another is playing ends the earlier one first. A movie that fails to
    /// load ends at once.
    /// </summary>
    public void Execute(int movieId, int eventPoint = 0)
    {
        if (IsPlaying())
        {
            Skip();
        }
        mMovieId = movieId;
        mEventPoint = eventPoint;
        mEventSent = false;
        string resUrl = SteinResType.Cinema.ToString() + "/" + movieId;
        var task = BundleResources.GetResources().LoadAssetAsync<GameObject>(resUrl);
        task.OnCallback((r) =>
        {
            // Skipped, or replaced by another movie, before loading finished.
            if (mMovieId != movieId || mCutscene != null)
            {
                return;
            }
            GameObject go = string.IsNullOrEmpty(r.Error) && r.Result != null ? UnityEngine.Object.Instantiate(r.Result) : null;
            Cutscene cutscene = go != null ? go.GetComponent<Cutscene>() : null;
            if (cutscene == null)
            {
                Debug.LogWarningFormat("加载剧情 [{0}] 失败.Error：{1}", movieId, r.Error);
                if (go != null)
                {
                    UnityEngine.Object.Destroy(go);
                }
                Finish();
                return;
            }
            mCutscene = cutscene;
            mCutscene.CutsceneFinished += OnCutsceneFinished;
            mCutscene.Play();
        });
    }

    /// <summary>True from Execute until the movie ends, loading included.</summary>
    public bool IsPlaying()
    {
        return mMovieId != 0;
    }

    /// <summary>True only while the loaded cutscene itself is running.</summary>
    public bool IsRealPlaying()
    {
        return mCutscene != null && mCutscene.State == Cutscene.CutsceneState.Playing;
    }

    public void Skip()
    {
        if (mCutscene != null)
        {
            mCutscene.Skip();
        }
        if (IsPlaying())
        {
            Finish();
        }
    }

    public void Slow()
    {
        if (mCutscene != null)
        {
            mCutscene.PlaybackSpeed = SLOW_SPEED;
        }
    }

    public void SlowBack()
    {
        if (mCutscene != null)
        {
            mCutscene.PlaybackSpeed = 1f;
        }
    }

    public void ResetToBegining()
    {
        if (mCutscene != null)
        {
            mCutscene.RunningTime = 0f;
        }
    }

    /// <summary>Reports the movie's event point to the server, once a movie.</summary>
    public void TrySendEvent()
    {
        if (!IsPlaying() || mEventSent)
        {
            return;
        }
        mEventSent = true;
        GameMainSceneManager.GetInstance().SendAnimEvent(mMovieId, mEventPoint);
    }

    private void OnCutsceneFinished(object sender, EventArgs e)
    {
        if (IsPlaying())
        {
            Finish();
        }
    }

    private void Finish()
    {
        int movieId = mMovieId;
        mMovieId = 0;
        if (mCutscene != null)
        {
            mCutscene.CutsceneFinished -= OnCutsceneFinished;
            UnityEngine.Object.Destroy(mCutscene.gameObject);
            mCutscene = null;
        }
        if (OnCinemeEndInvoke != null)
        {
            OnCinemeEndInvoke(movieId);
        }
    }
}
