/*
 * Shows a single incoming chat message as a banner that slides up, then slides back and hides
 * itself after a countdown. OnPostWidgetAssemble caches the labels and sprites by widget name, and
 * OnOpenComplete hides the panel until the first message arrives. Each Refresh call shows the
 * banner, restarts one shared timer and fills in either a voice bar or text with faces. When the
 * timer reports completion, RefreshTimer reverses the slide and calls Hide once the tween ends.
 * OnStop detaches the timer handler and drops the timer, so the next Refresh creates a fresh one.
 */
using UnityEngine;

/// <summary>
/// 聊天界面
/// </summary>
public class ChatEveryUI : ASteinUIBase {

    private UILabel mChannelName;
    private UISprite mChannelBG;
    private UILabel mContent;
    private UISprite mAudio;
    private UILabel mAudioTime;
    private ContainerWidget mFace;

    private SteinTimer mTimer;

    #region override

    /// <summary>
    /// Matches on the widget's GameObject name, so renaming a widget in the prefab leaves its field
    /// null and Refresh would then fail on it.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "FACE":
                mFace = widget as SUIContainerWidget;
                break;
            case "CHANNEL_NAME":
                mChannelName = (widget as SUILableWidget).lable;
                break;
            case "CONTENT":
                mContent = (widget as SUILableWidget).lable;
                break;
            case "AUDIO_TIME":
                mAudioTime = (widget as SUILableWidget).lable;
                break;
            case "CHANNEL":
                mChannelBG = (widget as SUISpriteWidget).sprite;
                break;
            case "AUDIO":
                mAudio = (widget as SUISpriteWidget).sprite;
                break;
        }
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Guide"; }
    }

    public override void OnStart(object param = null)
    {

    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Keeps the banner invisible until Refresh is called with a message.
        NGUITools.SetActive(this.gameObject, false);
    }

    public override void OnStop(object param = null)
    {
        if (mTimer != null)
        {
            // Must undo the single subscription made in Refresh; otherwise a stopped UI would
            // still receive timer events.
            mTimer.OnSteinTimerEvent -= new TimerEvent(this.RefreshTimer);
        }
        mTimer = null;
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    #endregion

    /// <summary>
    /// 刷新
    /// </summary>
    /// <param name="param"></param>
    public void Refresh(object param)
    {
        // A null message changes nothing, so neither the visibility nor the timer is touched.
        if (param == null)
        {
            return;
        }
        NGUITools.SetActive(this.gameObject, true);
        // Slides up over 0.3 s; RefreshTimer later tweens back to the origin with the same
        // duration.
        TweenPosition.Begin(this.gameObject, 0.3f, new Vector3(0, 70, 0));
        // The timer is created and subscribed only once, so repeated messages reuse it without
        // stacking handlers.
        if (mTimer == null)
        {
            mTimer = SteinTimer.GenerateCountDownTimer();
            mTimer.OnSteinTimerEvent += new TimerEvent(this.RefreshTimer);
        }
        // Restarted on every message, so a new message extends the time the banner stays visible.
        mTimer.StartTimer(5, 1);

        ProtoChat.C1802_ChatRouteNotifyMessage data = param as ProtoChat.C1802_ChatRouteNotifyMessage;
        //显示频道
        mChannelBG.spriteName = ChatMessageManager.GetInstance().GetChannelSpriteBG(data.channelType);
        mChannelName.text = ChatMessageManager.GetInstance().GetChannelName(data.channelType);

        //音频或内容
        bool isText = data.text;//是否是文本
        NGUITools.SetActive(mAudio.gameObject, !isText);
        NGUITools.SetActive(mContent.gameObject, isText);
        // The face container is shown for text here and hidden again below if the message has no
        // faces.
        NGUITools.SetActive(mFace.widgetGo, isText);

        if (!isText)
        {
            int length = (int)data.voiceLength;
            int showWidth = 0;
            //基础宽度120，每10秒增长200，最大320
            if (length <= 2)
            {
                showWidth = 120;
            }
            else
            {
                // Multiplication comes before division in integer math: 7 s gives 120 + 1400/10 =
                // 260, and 12 s gives 360, which is clamped to 320.
                showWidth = 120 + 200 * length / 10;
            }
            if (showWidth > 320)
            {
                showWidth = 320;
            }
            // Reads the old width, so this must run before the width is assigned. Going from 120
            // to 260 moves x by 70.
            mAudio.transform.localPosition = new Vector3(mAudio.transform.localPosition.x + (showWidth - mAudio.width) / 2,
                mAudio.transform.localPosition.y, mAudio.transform.localPosition.z);
            mAudio.width = showWidth;
            mAudioTime.width = showWidth;
            mAudioTime.text = length + ManualLangCommon.GetString(350013, false);
        }
        else
        {
            mContent.UpdateNGUIText();
            // A role link is offered only when the sender has a positive id and a non-empty name.
            bool hasRoleLink = data.sender.roleId > 0 && !data.sender.roleName.Equals(string.Empty);
            ChatContent content = ChatMessageManager.GetInstance().GetMessageContent(data,
                2000,
                20,
                0,
                hasRoleLink,
                false);
            mContent.text = content.mText;
            mContent.fontSize = content.fontSize;
            if (content.mFaces != null)
            {
                //表情item
                ChatFaceItem prefab = SteinGeneralUtils.EnsureComponent<ChatFaceItem>(Module.LoadGameObject("FACE"));
                mFace.SetPrefab(prefab);
                mFace.SetContents(content.mFaces.ToArray());
            }
            else
            {
                NGUITools.SetActive(mFace.widgetGo, false );
            }
        }
    }

    /// <summary>
    /// 定时
    /// </summary>
    /// <param name="eventType"></param>
    /// <param name="paramArray"></param>
    public void RefreshTimer(SteinTimerEvent eventType, float[] paramArray)
    {
        // Only completion matters; per-tick events are ignored.
        if (eventType != SteinTimerEvent.OnceActionComplete)
        {
            return;
        }
        TweenPosition mScaleTween = TweenPosition.Begin(this.gameObject, 0.3f, new Vector3(0, 0, 0));
        // The delay matches the 0.3 s slide so the banner is deactivated after it has moved back.
        Invoke("Hide", 0.3f);
    }

    public void Hide()
    {
        NGUITools.SetActive(this.gameObject, false);
    }
}
