/*
 * Plays a one-time fight video when the battlefield opens: a VideoPlayer on the assembled camera
 * loads fight.mp4 from streaming assets, and the camera renders into a temporary RenderTexture
 * shown on a UITexture. When the video ends, the screen closes one frame later, and closing stops
 * playback and releases the texture.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using ProtoCommon;
using ProtoBattlefield;
using UnityEngine.Video;

// 跨服战斗场地开启提示
public class BattleFieldTipsUI : ASteinUIBase
{
    private UITexture mTexture;
    private Camera mCamera;
    private GameObject mClose;
    private VideoPlayer mCurPlayer;
    private RenderTexture mCameraTexture;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Texture":
                {
                    mTexture = widget.widgetGo.GetComponent<UITexture>();
                    break;
                }
            case "Camera":
                {
                    mCamera = widget.widgetGo.GetComponent<Camera>();
                    mCurPlayer = SteinGeneralUtils.EnsureComponent<VideoPlayer>(mCamera.gameObject);
                    mCurPlayer.url = Application.streamingAssetsPath + "/Video/fight.mp4";
                    mCurPlayer.source = VideoSource.Url;
                    mCurPlayer.isLooping = false;
                    // Handlers are removed before being added, so assembling more than once does
                    // not double-subscribe; Prepared starts playback as soon as preparation
                    // finishes.
                    mCurPlayer.loopPointReached -= OnEnd;
                    mCurPlayer.loopPointReached += OnEnd;
                    mCurPlayer.prepareCompleted -= Prepared;
                    mCurPlayer.prepareCompleted += Prepared;
                    mCurPlayer.Prepare();
                    break;
                }
            case "Close":
                {
                    mClose = widget.widgetGo;
                    UIEventListener.Get(widget.widgetGo).onClick = (obj) =>
                    {
                        SelfClose(null);
                    };
                    break;
                }
        }
    }
    public override string DefaultLayer
    {
        get { return "main"; }
    }
    public override string Displayer { get { return "Main"; } }
    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.Fade; }
    }
    public override void OnStart(object param = null)
    {
        if (param == null) return;
    }
    public override void OnOpenBegin()
    {
        // A 654x384 temporary texture with a 16-bit depth buffer is taken on each open and given
        // back in OnCloseComplete.
        mCameraTexture = RenderTexture.GetTemporary(654, 384, 16);
        mCamera.targetTexture = mCameraTexture;
        mTexture.mainTexture = mCameraTexture;
        mCurPlayer.Prepare();
    }

    public override void OnStop(object param = null) { }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        // Stopping coroutines first prevents a pending WaitSecondToClose from calling SelfClose
        // again after the texture is released.
        StopAllCoroutines();
        base.OnCloseComplete();
        mCurPlayer.Stop();
        mCamera.targetTexture = null;
        mTexture.mainTexture = null;
        RenderTexture.ReleaseTemporary(mCameraTexture);
    }
    void OnDestroy()
    {
        if (mCurPlayer != null)
        {
            mCurPlayer.prepareCompleted -= Prepared;
            mCurPlayer.loopPointReached -= OnEnd;
        }
    }
    protected override void ManualAssembleUI() { base.ManualAssembleUI(); }
    void Prepared(VideoPlayer pPlayer)
    {
        pPlayer.Play();
    }
    void OnEnd(VideoPlayer pPlayer)
    {
        StartCoroutine(WaitSecondToClose());
    }
    IEnumerator WaitSecondToClose()
    {
        // Yielding a non-null value waits one frame before closing.
        yield return 1;
        SelfClose(null);
    }
}
