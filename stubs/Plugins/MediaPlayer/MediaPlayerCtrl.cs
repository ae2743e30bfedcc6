// Stands in for the Easy Movie Texture plugin's MediaPlayerCtrl: a video player with no video output; a loaded video is ready at once and ends after no frames.
using UnityEngine;

public class MediaPlayerCtrl : MonoBehaviour
{
    public enum MEDIAPLAYER_STATE { NOT_READY = 0, READY = 1, END = 2, PLAYING = 3, PAUSED = 4, STOPPED = 5, ERROR = 6 }

    public delegate void VideoReady();
    public delegate void VideoEnd();
    public delegate void VideoError(int errorCode, int errorCodeExtra);
    public delegate void VideoFirstFrameReady();

    public string m_strFileName;
    public GameObject[] m_TargetMaterial;
    public bool m_bFullScreen;
    public bool m_bAutoPlay = true;
    public bool m_bLoop;

    public VideoReady OnReady;
    public VideoEnd OnEnd;
    public VideoError OnVideoError;
    public VideoFirstFrameReady OnVideoFirstFrameReady;

    MEDIAPLAYER_STATE m_CurrentState = MEDIAPLAYER_STATE.NOT_READY;
    bool m_bPendingReady;

    public MEDIAPLAYER_STATE GetCurrentState() { return m_CurrentState; }

    /// <summary>Loads a video; it reports ready on the next frame (there is no decoder, so it has no frames).</summary>
    public void Load(string strFileName)
    {
        m_strFileName = strFileName;
        m_CurrentState = MEDIAPLAYER_STATE.NOT_READY;
        m_bPendingReady = !string.IsNullOrEmpty(strFileName);
    }

    public void Play() { if (m_CurrentState != MEDIAPLAYER_STATE.NOT_READY && m_CurrentState != MEDIAPLAYER_STATE.ERROR) m_CurrentState = MEDIAPLAYER_STATE.PLAYING; }
    public void Pause() { if (m_CurrentState == MEDIAPLAYER_STATE.PLAYING) m_CurrentState = MEDIAPLAYER_STATE.PAUSED; }
    public void Stop() { if (m_CurrentState != MEDIAPLAYER_STATE.NOT_READY) m_CurrentState = MEDIAPLAYER_STATE.STOPPED; }
    public void UnLoad() { m_CurrentState = MEDIAPLAYER_STATE.NOT_READY; m_bPendingReady = false; }
    /// <summary>
    /// GetDuration and GetSeekPosition always return 0 in this stub, and SeekTo and SetVolume do
    /// nothing, unlike the plugin, which reports and changes the loaded video's length, position
    /// and volume.
    /// </summary>
    public int GetDuration() { return 0; }
    public int GetSeekPosition() { return 0; }
    public void SeekTo(int iSeek) { }
    public void SetVolume(float fVolume) { }

    void Start() { if (!string.IsNullOrEmpty(m_strFileName) && m_CurrentState == MEDIAPLAYER_STATE.NOT_READY && !m_bPendingReady) Load(m_strFileName); }

    void Update()
    {
        if (m_bPendingReady)
        {
            m_bPendingReady = false;
            m_CurrentState = MEDIAPLAYER_STATE.READY;
            if (OnReady != null) OnReady();
            if (m_bAutoPlay) Play();
            return;
        }
        if (m_CurrentState == MEDIAPLAYER_STATE.PLAYING && !m_bLoop)
        {
            m_CurrentState = MEDIAPLAYER_STATE.END;
            if (OnEnd != null) OnEnd();
        }
    }
}
