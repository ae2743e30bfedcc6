/*
 * Runs the marriage request panel, which shows the server's list of entries with the player's
 * token balance and a remaining time. It lets the player post a request text and sends the paging,
 * help, wedding list and ring list requests. OnStart takes the C1242 panel response as its
 * parameter, and scrolling sends C1242 requests for other pages. C1243 results come back through
 * MarriageModule to RefreshFucked. The typed text is kept in PlayerPrefs under "keyString" between
 * openings.
 */
using System;
using System.Text;
using UnityEngine;
using ProtoMarry;
using Albenor.Commons.Network;

public class MarriageRequestUI : ASteinUIBase
{
    private UIInput mInput;

    private int curPage = 1;
    public ContainerWidget mMall;
    private UILabel mMoney;
    private UILabel mTime;

    private UIScrollView mScrollView;
    private CommonCurrencyHelper m_pCurrencyHelper;
    private WallItem wItem;
    private WallItem mCurBuyItem;
    private ProtoMarry.C1242_MarriagePanelRespMessage mMarryInfo;
    private string content;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        // Caches widgets by GameObject name as the framework assembles them. The two buttons send
        // requests with no fields, each by fetching the notification for a message id, attaching
        // the message and sending it.
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Input":
                mInput = ((SUIInputWidget)widget).textInput;
                break;
            case "gold_num_label":
                mMoney = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Scroll View":
                mScrollView = widget.widgetGo.GetComponent<UIScrollView>();
                break;
            case "Grid":
                mMall = widget as ContainerWidget;
                break;
            case "Time":
                mTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "money_component":
                // The currency helper is added here but initialized only in OnOpenComplete.
                m_pCurrencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
               
                break;
            case "WeddingListButton":
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject go)
                {
                    ProtoMarry.C1321_MarryPartyBookListReqMessage m_pmessage = new C1321_MarryPartyBookListReqMessage();
                    Albenor.Commons.Network.Notification m_pNotification;
                    m_pNotification = GameServerHelper.GetInstance().GetMessage(1321);
                    m_pNotification.SetData(m_pmessage);
                    GameServerHelper.GetInstance().SendMessage(m_pNotification);
                };
                break;
            case "Help":
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject go)
                {
                    C1246_MarriageHelpReqMessage m_pmessage = new C1246_MarriageHelpReqMessage();
                    Albenor.Commons.Network.Notification m_pNotification;
                    m_pNotification = GameServerHelper.GetInstance().GetMessage(1246);
                    m_pNotification.SetData(m_pmessage);
                    GameServerHelper.GetInstance().SendMessage(m_pNotification);
                };
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        wItem = SteinGeneralUtils.EnsureComponent<WallItem>(Module.LoadGameObject("Wall_item"));
        wItem.gameObject.SetActive(true);
        mMall.SetPrefab(wItem);
        // Item clicks from the grid go to HandleItemEvent, which records the clicked row.
        mMall.container.OnItemEvent += HandleItemEvent;
    }

    private void HandleItemEvent(int eventOp, ASUIItemBase item)
    {
        mCurBuyItem = item as WallItem;
        RefreshBuyItemInfo();
    }

    private void RefreshBuyItemInfo()
    {
        if (mCurBuyItem == null)
        {
            return;
        }
    }

    public override void OnStart(object param = null)
    {
        // An empty saved draft falls back to localized string 804; otherwise the previous draft is
        // restored.
        if (PlayerPrefs.GetString("keyString") == string.Empty)
            mInput.value = ManualLangCommon.GetString(804);
        else
            mInput.value = PlayerPrefs.GetString("keyString");
        CommonTools.ShowOrHideUI(false);
        // The param must be a C1242 panel response; any other object leaves mMarryInfo null and
        // the next line throws.
        mMarryInfo = param as ProtoMarry.C1242_MarriagePanelRespMessage;
        mMoney.text = mMarryInfo.tokenItem.num.ToString();
        mTime.text = mMarryInfo.remainTime.ToString();
        // Clearing before filling keeps a reopened panel from showing rows of the previous
        // response.
        mMall.container.Clear();
        mMall.SetContents(mMarryInfo.roleItems.ToArray());
    }

    private void OnScrollEndUpdate()
    {
        // Positive vertical momentum after a drag counts as reaching the bottom, so the page
        // advances while below maxPage and the bar resets to the top. Otherwise, at the top, the
        // page steps back while above 1. For example, page 2 of 3 dragged down becomes 3, and
        // dragged at the top becomes 1.
        if (mScrollView.currentMomentum.y > 0)
        {
            //下滑到头
            Vector3 deltaY = mScrollView.panel.CalculateConstrainOffset((Vector2)mScrollView.bounds.min, (Vector2)mScrollView.bounds.min);
            if (deltaY.y <= 0 && curPage < mMarryInfo.maxPage)
            {
                curPage++;
                mScrollView.verticalScrollBar.value = 0;
            }
        }
        else
        {
            Vector3 deltaY = mScrollView.panel.CalculateConstrainOffset((Vector2)mScrollView.bounds.max, (Vector2)mScrollView.bounds.max);
            if (deltaY.y == 0 && curPage > 1)
            {
                //拖到顶端 
                curPage--;
                mScrollView.verticalScrollBar.value = 1;
                OnScrollStartUpdate(curPage);
            }
        }

        // The page request is sent after every drag, including drags that leave the page
        // unchanged.
        ProtoMarry.C1242_MarriagePanelReqMessage m_pMessage = new C1242_MarriagePanelReqMessage();
        m_pMessage.page = curPage;

        Albenor.Commons.Network.Notification m_pNotification = GameServerHelper.GetInstance().GetMessage(1242);
        m_pNotification.SetData(m_pMessage);
        GameServerHelper.GetInstance().SendMessage(m_pNotification);
    }

    private void OnScrollStartUpdate(int cur)
    {
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.Default;
        }
    }
    public override void OnOpenBegin()
    {
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Removing the handler before adding it keeps it registered once when the panel opens
        // again.
        mScrollView.onDragFinished -= OnScrollEndUpdate;
        mScrollView.onDragFinished += OnScrollEndUpdate;
        
        m_pCurrencyHelper.Init();

    }
    public override void OnStop(object param = null)
    {

        CommonTools.ShowOrHideUI(true);
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override bool FullScreen
    {
        get { return true; }
    }
    public void OnClickSend()
    {
        // Only spaces are trimmed, so text made of tabs still counts as content. An empty result
        // shows alert 775 for three seconds and sends nothing.
        content = mInput.value.Trim(' ');
        if (string.IsNullOrEmpty(content))
        {
            AlertHelper.Text(ManualLangCommon.GetString(775), 3f);
            return;
        }

        C1243_MarriageAddReqMessage m_pMessage = new C1243_MarriageAddReqMessage();
        m_pMessage.detail = content;

        Notification m_pNotification = GameServerHelper.GetInstance().GetMessage(1243);
        m_pNotification.SetData(m_pMessage);
        GameServerHelper.GetInstance().SendMessage(m_pNotification);
    }

    internal void RefreshFucked(C1243_MarriageAddRespMessage resp)
    {
        // A result of 0 shows the server's info text and keeps the current list; any other result
        // replaces the list with the returned entries.
        if (resp.result == 0)
        {
            AlertHelper.Text(resp.info, 3f);
            return;
        }
        mMall.SetContents(resp.roleItems.ToArray());
    }

    /// <summary>
    /// 关闭
    /// </summary>
    public void OnClickClose()
    {
        // Saves the trimmed text as the draft that OnStart restores on the next opening.
        content = mInput.value.Trim(' ');
        PlayerPrefs.SetString("keyString", content);
        SelfClose();
    }

    /// <summary>
    /// 跳到注册界面
    /// </summary>
    public void OnClickGoto()
    {
        // Requests the ring list and closes this panel at once, without waiting for the response.
        C1230_MarryRingListReqMessage m_pMessage = new C1230_MarryRingListReqMessage();
        Notification m_pNotification = GameServerHelper.GetInstance().GetMessage(1230);
        m_pNotification.SetData(m_pMessage);
        GameServerHelper.GetInstance().SendMessage(m_pNotification);
        SelfClose();
    }
}
