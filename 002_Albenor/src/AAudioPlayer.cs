using System;
using UnityEngine;

/// <summary>
/// Plays one sound on its own AudioSource and reports OnPlayComplete when the sound has ended (or
/// could not be played), so a pool can hand the player out again.
/// </summary>
public abstract class AAudioPlayer : MonoBehaviour
{
    public event Action<AAudioPlayer> OnPlayComplete;

    protected AudioSource source;

    private bool mPlaying;

    /// <summary>Ready to play: makes the AudioSource and stops what it played before.</summary>
    public void Init()
    {
        if (source == null)
        {
            source = gameObject.EnsureComponent<AudioSource>();
            source.playOnAwake = false;
        }
        source.Stop();
        mPlaying = false;
    }

    public float volume
    {
        get { return source.volume; }
        set { source.volume = value; }
    }

    public bool Mute
    {
        get { return source.mute; }
        set { source.mute = value; }
    }

    public bool Loop
    {
        get { return source.loop; }
        set { source.loop = value; }
    }

    protected void Play()
    {
        source.Play();
        mPlaying = true;
    }

    public void Pause()
    {
        source.Pause();
        mPlaying = false;
    }

    protected void PlayComplete()
    {
        mPlaying = false;
        if (OnPlayComplete != null)
        {
            OnPlayComplete(this);
        }
    }

    void Update()
    {
        if (mPlaying && !source.isPlaying)
        {
            PlayComplete();
        }
    }
}
