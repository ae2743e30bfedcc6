using UnityEngine;

/// <summary>
/// Keeps the ambient sound object of the scene that is loaded; it plays only while sound is
/// switched on in the settings.
/// </summary>
public class SceneAudioManager
{
    private static SceneAudioManager mInstance;
    private GameObject mSceneSounds;

    public static SceneAudioManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new SceneAudioManager();
        }
        return mInstance;
    }

    public GameObject SceneSounds
    {
        get { return mSceneSounds; }
        set
        {
            mSceneSounds = value;
            if (mSceneSounds != null)
            {
                mSceneSounds.SetActive(SettingsData.GetInstance().SoundEnable);
            }
        }
    }
}
