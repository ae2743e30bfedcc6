using UnityEngine;

/// <summary>
/// Background music player: one track at a time, chosen by its music id.
/// </summary>
public abstract class ABgmManager : MonoBehaviour
{
    /// <summary>
    /// Music off in the settings: tracks are still chosen but not played.
    /// </summary>
    public bool PlayBgmFlag = true;

    public abstract void CrossFade(int bgmId);

    public abstract void Pause();

    /// <summary>Resumes the track that Pause stopped, unless music is off.</summary>
    public abstract void UnPause();
}
