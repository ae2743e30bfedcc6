using UnityEngine;

/// <summary>
/// The footstep sound of the player's role. RoleCharacter plays the move sound of the ground it
/// walks on, looping, and stops it when that sound is -1. One pooled player is kept for it, so a
/// new sound replaces the one playing. Created on first use; plays only while AudioManager's
/// PlayAudioFlag is on.
/// </summary>
public class RoleMoveAudioManager : UIFuncAudioManager
{
    private static RoleMoveAudioManager mInstance;

    private CombatAudioPlayer mPlayer;

    public static new RoleMoveAudioManager GetInstance()
    {
        if (mInstance == null)
        {
            GameObject go = new GameObject("RoleMoveAudioManager");
            Object.DontDestroyOnLoad(go);
            mInstance = go.AddComponent<RoleMoveAudioManager>();
        }
        return mInstance;
    }

    public void PlaySound(int resid, bool loop)
    {
        if (!AudioManager.GetInstance().PlayAudioFlag)
        {
            return;
        }
        if (mPlayer == null)
        {
            mPlayer = GetFreePlayer();
        }
        mPlayer.volume = _volume;
        mPlayer.Mute = _mute;
        mPlayer.Loop = loop;
        mPlayer.PlayAudio(resid);
    }

    public void StopSound()
    {
        if (mPlayer != null)
        {
            mPlayer.Pause();
        }
    }
}
