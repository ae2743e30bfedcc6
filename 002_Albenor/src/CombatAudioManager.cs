/*
 * Adds one dedicated NPC player to the pooled audio manager. The player is taken from the pool
 * once, on the first NPC sound, and reused for every later one.
 */
using Albenor.Commons.Bundles;
using UnityEngine;

public class CombatAudioManager : UIFuncAudioManager
{
    protected static CombatAudioManager _instance;

    private CombatAudioPlayer _npcPlayer;

    public static CombatAudioManager GetInstance()
    {
        return _instance;
    }

    void Start()
    {
        // GetInstance returns null until this Start has run.
        _instance = this;
    }

    public void PlayNPCSound(int resid, bool loop = false)
    {
        if (!PlayAudioFlag)
        {
            return;
        }
        if (_npcPlayer == null)
        {
            // No completion handler is attached here, so this player is never queued back and
            // stays reserved.
            _npcPlayer = GetFreePlayer();
        }
        _npcPlayer.volume = _volume;
        _npcPlayer.Mute = _mute;
        _npcPlayer.Loop = loop;
        _npcPlayer.PlayAudio(resid);
    }

    public void StopNpcSound()
    {
        if (_npcPlayer != null)
        {
            // Stopping only pauses, so the player stays assigned for the next NPC sound.
            _npcPlayer.Pause();
        }        
    }
}
