using UnityEngine;

/// <summary>
/// The game's background music: lives on its own object with the audio listener and switches from the
/// playing track to the one asked for. A request for the playing track keeps it going.
/// </summary>
public class SimpleBgmManager : ABgmManager
{
    private static SimpleBgmManager _instance;

    private AudioSource mSource;
    private int mCurBgmId = -1;

    public static SimpleBgmManager GetInstance()
    {
        if (_instance == null)
        {
            GameObject go = new GameObject("SimpleBgmManager");
            Object.DontDestroyOnLoad(go);
            go.AddComponent<AudioListener>();
            _instance = go.AddComponent<SimpleBgmManager>();
        }
        return _instance;
    }

    public int CurBgmId
    {
        get { return mCurBgmId; }
    }

    void Awake()
    {
        mSource = gameObject.AddComponent<AudioSource>();
        mSource.loop = true;
    }

    public override void CrossFade(int bgmId)
    {
        if (bgmId == mCurBgmId && mSource.isPlaying)
            return;
        mCurBgmId = bgmId;
        mSource.Stop();
        if (PlayBgmFlag)
            mSource.Play();
    }

    public override void Pause()
    {
        mSource.Pause();
    }

    public override void UnPause()
    {
        if (PlayBgmFlag)
            mSource.UnPause();
    }
}
