/*
 * Runs the marriage how-to-play screen. Widget assembly captures the content label, the scroll
 * view and the step objects by name. OnStart shows the info text from the C1335 response, and
 * OnOpenBegin resets the scroll. After opening, a chained player guide visits five step objects in
 * turn, each registered from the previous step's callback. The last step calls OnClickGoto, which
 * requests the ring list with message 1230, while the Marriage button requests the marriage panel
 * with message 1242.
 */
using ProtoMarry;
using Albenor.Commons.Network;
using UnityEngine;

public class MairriHowtoPlayUI : ASteinUIBase {
    private UILabel m_Contant;
    private UIScrollView mScrollView;
    private GameObject m_Marriage;

    /// <summary>
    /// Targets of the guide chain, highlighted in this order: mToBeFriend, mTeamAndGift, mAskMarry,
    /// mToBeOne, then mYes.
    /// </summary>
    private GameObject mToBeFriend;
    private GameObject mTeamAndGift;
    private GameObject mAskMarry;
    private GameObject mToBeOne;
    private GameObject mYes;
    private C1335_MairriageHowtoPlayRespMessage nontiy;

    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
            case "Yes":
                mYes = widget.widgetGo;
                break;
            case "Contant":
                m_Contant = widget.widgetGo.GetComponent<UILabel>();
                // The label is cleared at assembly so no template text shows before OnStart sets
                // the info.
                m_Contant.text = string.Empty;
                break;
            case "Panel":
                mScrollView = widget.widgetGo.GetComponent<UIScrollView>();
                break;
            case "Marriage":
                m_Marriage = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnMarriageClick;
                break;
            case "CloseFriend":
                mToBeFriend = widget.widgetGo;
                break;
            case "TeamAndGift":
                mTeamAndGift = widget.widgetGo;
                break;
            case "AskMarried":
                mAskMarry = widget.widgetGo;
                break;
            case "ToBeOne":
                mToBeOne = widget.widgetGo;
                break;
        }
    }

    private void Start() {
    }

    private void Update() {
    }

    public void OnClickClose() {
        SelfClose();
    }

    public void OnClickGoto() {
        // Sends an empty request: the message object is fetched from GameServerHelper by id 1230
        // and carries the request as its data.
        C1230_MarryRingListReqMessage itemReq = new C1230_MarryRingListReqMessage();
        var message = GameServerHelper.GetInstance().GetMessage(1230);
        message.SetData(itemReq);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// 结婚按扭
    /// </summary>
    public void OnMarriageClick(GameObject g) {
        // Same pattern as OnClickGoto, using id 1242 instead.
        var msg = new C1242_MarriagePanelReqMessage();
        var notifaction = GameServerHelper.GetInstance().GetMessage(1242);
        notifaction.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notifaction);
    }

    public override void OnStart(object param = null) {
        // The open parameter is expected to be the how-to-play response, and its info becomes the
        // label text.
        nontiy = param as C1335_MairriageHowtoPlayRespMessage;
        m_Contant.text = nontiy.info;
    }

    public override UIAnimatorType OpenAnim {
        get { return UIAnimatorType.Custom; }
    }


    public override void OnOpenBegin() {
        // The scroll view goes back to its start position each time the screen opens.
        mScrollView.ResetPosition();
    }

    public override void OnOpenComplete() {
        base.OnOpenComplete();
        TryGuideIntrodueceMarry();
    }

    /// <summary>
    /// Each step is checked and registered only inside the previous step's callback. Steps 3 to 7
    /// of guide 10044 therefore run in strict order, and the chain stops at the first step whose
    /// GuideIsOpen check fails.
    /// </summary>
    private void TryGuideIntrodueceMarry() {
        if (PlayerGuideManager.GetInstance()
            .GuideIsOpen(10044, 3)) {
            PlayerGuideManager.GetInstance()
                .NewPlayerGuideEvent(mToBeFriend, delegate {
                    if (PlayerGuideManager.GetInstance()
                        .GuideIsOpen(10044,
                            4)) {
                        PlayerGuideManager.GetInstance()
                            .NewPlayerGuideEvent(mTeamAndGift, delegate {
                                if (PlayerGuideManager.GetInstance()
                                    .GuideIsOpen(10044,
                                        5)) {
                                    PlayerGuideManager.GetInstance()
                                        .NewPlayerGuideEvent(mAskMarry, delegate {
                                            if (PlayerGuideManager.GetInstance()
                                                .GuideIsOpen(10044,
                                                    6)) {
                                                PlayerGuideManager.GetInstance()
                                                    .NewPlayerGuideEvent(mToBeOne, delegate {
                                                        if (PlayerGuideManager.GetInstance()
                                                            .GuideIsOpen(10044,
                                                                7)) {
                                                            PlayerGuideManager.GetInstance()
                                                                .NewPlayerGuideEvent(mYes, () => {
                                                                    // Completing the final step sends the ring list
                                                                    // request, just as pressing Goto would.
                                                                    OnClickGoto();
                                                                }, 10044,
                                                                    7);
                                                        }
                                                    }, 10044,
                                                        6);
                                            }
                                        }, 10044,
                                            5);
                                }
                            }, 10044,
                                4);
                    }
                }, 10044,
                    3);
        }
    }

    public override string DefaultLayer {
        get { return "main"; }
    }

    public override string Displayer {
        get { return "Main"; }
    }

    public override bool FullScreen {
        get { return true; }
    }
}
