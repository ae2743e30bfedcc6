/*
 * Shows chat messages as bullet-screen labels that scroll across a container. The template found
 * during assembly is cloned into the container and filled with text. The clone starts at the right
 * edge at a random height, tweens past the left edge and is then destroyed. Chat messages come
 * from ChatMessageManager only while the UI is open, and OnBulletMessageNotify takes bullet-screen
 * notices directly. Both paths drop every message for five seconds after OnStart or an application
 * pause event.
 */
using UnityEngine;
using ProtoBase;

public class ChatBulletScreenUI : ASteinUIBase {

    private UIWidget mContainer;
    private GameObject mChatBullet;
    /// <summary>
    /// Realtime stamp of the start or of the last pause or resume. Both handlers measure their
    /// five-second quiet window from it.
    /// </summary>
    private float mPauseResumeTick = 0;

    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name) {
            case "Container":
                mContainer = widget.widgetGo.GetComponent<UIWidget>();
                break;
            case "ChatBulletTemplate":
                mChatBullet = widget.widgetGo;
                // The template stays hidden. Only the clones are activated.
                mChatBullet.SetActive(false);
                break;
        }
    }

    public override string DefaultLayer { get { return "upon_main"; } }
    public override string Displayer { get { return "Main"; } }

    public override void OnStart(object param = null) {
        mPauseResumeTick = Time.realtimeSinceStartup;
    }

    public override void OnOpenBegin() {
    }

    public override void OnOpenComplete() {
        base.OnOpenComplete();
        // The subscription lasts from open-complete to close-complete, so it is added and removed
        // once per open.
        ChatMessageManager.GetInstance().OnAddChatMessageInvoke += OnAddCahatMessageInvoke;
    }

    public override void OnCloseComplete() {
        base.OnCloseComplete();
        ChatMessageManager.GetInstance().OnAddChatMessageInvoke -= OnAddCahatMessageInvoke;
    }

    public override void OnStop(object param = null) {
    }

    protected override void ManualAssembleUI() {
        base.ManualAssembleUI();
    }

    public void OnBulletMessageNotify(C0031_BulletScreenNotifyMessage msg) {

        // A notice arriving less than 5 seconds after mPauseResumeTick is dropped without being
        // shown.
        if (Time.realtimeSinceStartup - mPauseResumeTick < 5.0f) {
            return;
        }

        GameObject chatBullet = GameObject.Instantiate(mChatBullet);

        chatBullet.transform.parent = mContainer.transform;

        chatBullet.transform.localPosition = Vector3.zero;
        chatBullet.transform.localScale = Vector3.one;
        chatBullet.SetActive(true);

        UILabel bulletLabel = chatBullet.GetComponent<UILabel>();

        bulletLabel.text = msg.content;

        // The bounds are taken after the text is set, so size.x is the filled label's width, which
        // later sets the end point.
        Bounds chatBound = NGUIMath.CalculateRelativeWidgetBounds(chatBullet.transform, false);

        // The bullet starts at the right edge with y in the middle band. For a 1200x600 container,
        // x = 600 and y comes from the int Random.Range(-200, 200), so from -200 to 199.
        chatBullet.transform.localPosition = Vector3.right * (float)mContainer.width / 2 + Vector3.up * Random.Range(-mContainer.height / 3, mContainer.height / 3);

        // The end x is -(600 + label width) in that example, so the whole label leaves past the
        // left edge. Keeping y makes the movement purely horizontal.
        Vector3 destPos = Vector3.left * (mContainer.width / 2 + chatBound.size.x) + Vector3.up * chatBullet.transform.localPosition.y;

        // The int overload of Random.Range excludes 15, so the scroll lasts 10 to 14 seconds.
        TweenPosition tweenPosition = TweenPosition.Begin(chatBullet, Random.Range(10, 15), destPos);

        // The clone is unparented and then destroyed when its tween ends.
        tweenPosition.SetOnFinished(() => {
            chatBullet.transform.parent = null;
            GameObject.Destroy(chatBullet);
        });
    }

    private void OnAddCahatMessageInvoke(ProtoChat.C1802_ChatRouteNotifyMessage msg) {

        if (Time.realtimeSinceStartup - mPauseResumeTick < 5.0f) {
            return;
        }

        // Broadcast and system channels, senders with roleId -1 and messages whose text flag is
        // false are never shown.
        if (msg.channelType == (int)ChatMessageManager.ChannelType.BROADCAST || msg.channelType == (int)ChatMessageManager.ChannelType.SYSTEM || msg.sender.roleId == -1 || msg.text == false) {
            return;
        }
        if (string.IsNullOrEmpty(msg.content)) {
            return;
        }

        // Each listed channel is shown only when the player's matching bullet setting is on.
        // Channels not listed here are dropped.
        if (msg.channelType == (int)ChatMessageManager.ChannelType.WORLD) {
            if (!RoleCharacter.GetInstance().RolePlayer.settingsData.ChatBullestInWorld) {
                return;
            }
        } else if (msg.channelType == (int)ChatMessageManager.ChannelType.TEAM) {
            if (!RoleCharacter.GetInstance().RolePlayer.settingsData.ChatBullestInTeam) {
                return;
            }
        } else if (msg.channelType == (int)ChatMessageManager.ChannelType.UNIONALLY) {
            if (!RoleCharacter.GetInstance().RolePlayer.settingsData.ChatBullestInAlly) {
                return;
            }
        } else if (msg.channelType == (int)ChatMessageManager.ChannelType.AREA) {
            if (!RoleCharacter.GetInstance().RolePlayer.settingsData.ChatBullestInArea) {
                return;
            }
        } else if (msg.channelType == (int)ChatMessageManager.ChannelType.UNION) {
            if (!RoleCharacter.GetInstance().RolePlayer.settingsData.ChatBullestInGuild) {
                return;
            }
        } else if (msg.channelType == (int)ChatMessageManager.ChannelType.PRIVATE) {
            if (!RoleCharacter.GetInstance().RolePlayer.settingsData.ChatBullestInPrivate) {
                return;
            }
        } else {
            return;
        }

        GameObject chatBullet = GameObject.Instantiate(mChatBullet);

        chatBullet.transform.parent = mContainer.transform;

        chatBullet.transform.localPosition = Vector3.zero;
        chatBullet.transform.localScale = Vector3.one;
        chatBullet.SetActive(true);

        UILabel bulletLabel = chatBullet.GetComponent<UILabel>();
        // The template must have a child named FACES that carries an SUIFactoryContainer.
        SUIFactoryContainer faceContainer = chatBullet.transform.Find("FACES").GetComponent<SUIFactoryContainer>();

        // The label's settings go to NGUIText before the content is built, and the build also
        // receives the label's line spacing.
        bulletLabel.UpdateNGUIText();

        // The result supplies the text, the font size and an optional list of faces.
        ChatContent cc = ChatMessageManager.GetInstance().GetMessageContent(msg, 2000, 22, bulletLabel.spacingY);

        bulletLabel.text = cc.mText;
        bulletLabel.fontSize = cc.fontSize;
        // When faces are present, the FACES container is shown and filled with FACE prefab items.
        // Otherwise it is hidden.
        if (cc.mFaces != null) {
            NGUITools.SetActive(faceContainer.gameObject, true);
            ChatFaceItem chatFaceItem = SteinGeneralUtils.EnsureComponent<ChatFaceItem>(base.Module.LoadGameObject("FACE"));
            faceContainer.SetPrefab(chatFaceItem);
            faceContainer.SetContents(cc.mFaces.ToArray(), -1);
        } else {
            NGUITools.SetActive(faceContainer.gameObject, false);
        }

        Bounds chatBound = NGUIMath.CalculateRelativeWidgetBounds(chatBullet.transform, false);

        chatBullet.transform.localPosition = Vector3.right * (float)mContainer.width / 2 + Vector3.up * Random.Range(-mContainer.height / 3, mContainer.height / 3);

        Vector3 destPos = Vector3.left * (mContainer.width / 2 + chatBound.size.x) + Vector3.up * chatBullet.transform.localPosition.y;

        TweenPosition tweenPosition = TweenPosition.Begin(chatBullet, Random.Range(10, 15), destPos);

        // Face items are cleared before the clone is destroyed.
        tweenPosition.SetOnFinished(() => {
            faceContainer.Clear();
            chatBullet.transform.parent = null;
            GameObject.Destroy(chatBullet);
        });
    }

    /// <summary>
    /// Unity calls this on both pause and resume, and each call restarts the five-second quiet
    /// window.
    /// </summary>
    void OnApplicationPause(bool pauseStatus) {
        mPauseResumeTick = Time.realtimeSinceStartup;
    }
}
