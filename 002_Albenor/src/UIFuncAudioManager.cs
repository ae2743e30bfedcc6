/*
 * Pools CombatAudioPlayer objects under this GameObject and hands them out for one-shot sounds.
 * Volume and mute apply to every created player. Play takes a player from the available queue or
 * creates one, and the completion handler returns it to the queue. Nothing plays until
 * PlayAudioFlag is set true. Init refills the queue with every player in _playerList.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Albenor.Commons.Bundles;
using UnityEngine.Profiling;

public class UIFuncAudioManager : MonoBehaviour
{
    protected static UIFuncAudioManager _instance;
    /// <summary>
    /// Holds every player ever created, busy or idle, so volume and mute changes reach all of them.
    /// </summary>
    protected List<CombatAudioPlayer> _playerList = new List<CombatAudioPlayer>();
    private Queue<CombatAudioPlayer> _avilableQueue = new Queue<CombatAudioPlayer>();
    protected List<CombatAudioPlayer> _activePlayerList = new List<CombatAudioPlayer>();
    protected bool _mute = false;

    private bool playAudioFlag = false;

    protected float _volume = 1f;

    public static UIFuncAudioManager GetInstance()
    {
        return _instance;
    }

    void Start()
    {
        _instance = this;
    }

    public void Init()
    {
        _avilableQueue = new Queue<CombatAudioPlayer>(_playerList);
    }

    public float volume
    {
        get 
        {
            return _volume;
        }
        set
        {
            _volume = value;
            foreach (var player in _playerList)
            {
                player.volume = _volume;
            }
        }
    }

    public bool Mute
    {
        get
        {
            return _mute;
        }
        set
        {
            _mute = value;
            foreach (var player in _playerList)
            {
                player.Mute = _mute;
            }
        }
    }


    public void Play(int resId)
    {
        if (!playAudioFlag)
        {
            return;
        }

        var player = GetFreePlayer();
        // The handler is attached on each play and removed on completion, so a player goes back to
        // the queue once per sound.
        player.OnPlayComplete += HandleOnPlayComplete;
        player.volume = _volume;
        player.Mute = _mute;

        player.PlayAudio(resId);
        

    }

    void HandleOnPlayComplete (AAudioPlayer player)
    {
        player.OnPlayComplete -= HandleOnPlayComplete;
        _activePlayerList.Remove(player as CombatAudioPlayer);
        _avilableQueue.Enqueue(player as CombatAudioPlayer);
    }

    protected CombatAudioPlayer GetFreePlayer()
    {
        CombatAudioPlayer player = null;
        if (_avilableQueue.Count > 0)
        {
            player = _avilableQueue.Dequeue();

        }
        else
        {
            player = CreatePlayer();
        }
        // Init runs on every hand-out, whether the player is reused or new.
        player.Init();
        return player;
    }

    protected CombatAudioPlayer CreatePlayer()
    {
        // A new player is placed at the manager's origin and added to _playerList only. It joins
        // the queue after its first sound completes.
        var playerGameobject = new GameObject("UIAudioPlayer");
        playerGameobject.transform.parent = transform;
        playerGameobject.transform.localPosition = Vector3.zero;
        var player = playerGameobject.EnsureComponent<CombatAudioPlayer>();
        _playerList.Add(player);
        return player;
    }

    public bool PlayAudioFlag
    {
        get { return playAudioFlag; }
        set { playAudioFlag = value; }
    }
}
