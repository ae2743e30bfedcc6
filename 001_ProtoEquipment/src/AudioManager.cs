using UnityEngine;

/// <summary>
/// The game's sound entry: background music (BgmManager), combat and NPC sounds (CombatAudioManager).
/// Startup puts the combat sound player on its own object; PlayAudioFlag switches sound effects on
/// and off as the settings say.
/// </summary>
public class AudioManager
{
    private static AudioManager _instance;

    private CombatAudioManager mCombatAudioManager;
    private bool mPlayAudioFlag = true;

    private AudioManager()
    {
    }

    public static AudioManager GetInstance()
    {
        if (_instance == null)
            _instance = new AudioManager();
        return _instance;
    }

    public void Startup()
    {
        if (mCombatAudioManager != null)
            return;
        GameObject go = new GameObject("CombatAudioManager");
        Object.DontDestroyOnLoad(go);
        mCombatAudioManager = go.AddComponent<CombatAudioManager>();
        mCombatAudioManager.PlayAudioFlag = mPlayAudioFlag;
    }

    public ABgmManager BgmManager
    {
        get { return SimpleBgmManager.GetInstance(); }
    }

    public CombatAudioManager CombatAudioManager
    {
        get { return mCombatAudioManager; }
    }

    public bool PlayAudioFlag
    {
        get { return mPlayAudioFlag; }
        set
        {
            mPlayAudioFlag = value;
            if (mCombatAudioManager != null)
                mCombatAudioManager.PlayAudioFlag = value;
        }
    }

    /// <summary>
    /// A combat sound by its resource id; it plays at the listener, whatever emitter is given.
    /// </summary>
    public void PlayCombatSound(int soundId, Transform emitter = null)
    {
        if (!mPlayAudioFlag || mCombatAudioManager == null || soundId <= 0)
            return;
        mCombatAudioManager.Play(soundId);
    }

    /// <summary>
    /// An NPC's voice; a new one replaces the one speaking.
    /// </summary>
    public void PlayNpcSound(int soundId)
    {
        if (mCombatAudioManager == null || soundId <= 0)
            return;
        mCombatAudioManager.PlayNPCSound(soundId);
    }
}
