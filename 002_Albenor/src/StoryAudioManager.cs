/*
 * Pooled audio manager for story sounds that stores itself as the static instance in Start.
 */
using UnityEngine;

public class StoryAudioManager : UIFuncAudioManager
{

    protected static StoryAudioManager _instance;

    public static StoryAudioManager GetInstance()
    {
        return _instance;
    }

    void Start()
    {
        _instance = this;
    }
}
