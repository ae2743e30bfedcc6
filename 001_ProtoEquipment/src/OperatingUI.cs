/*
 * Full-screen market list with one OperatingListItem per market in the list message, and a banner
 * area and bottom strip that RefreshInfo sets for the chosen market. Opening shows chat UI 7 and
 * calls ShowOrHideUI(false); stopping undoes both and may report a close event. OnOpenComplete
 * selects the entry matching the message's selectId, or the first entry when none matches. It then
 * starts a coroutine that scrolls to and highlights the entry named by guide 3011 step 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;
using ProtoMarket;
using ProtoCommon;
using ProtoGoodsCommon;
using Ionic.Zlib;
using ProtoBase;

public class OperatingUI : ASteinUIBase
{
    ContainerWidget mContain;
    UIScrollView mScroll;
    UISprite mDescBG;
    UILabel mDesc;
    UILabel mTime;
    GameObject mBottomSprite;
    GameObject mCloseBtn;
    CommonCurrencyHelper currencyHelper;
    C2810_MarketListRespMessage mMsg2810;
    int selectID;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "LIST_CONTAIN":
                mContain = widget as ContainerWidget;
                // The scroll view sits on the container's parent; the guide coroutine refreshes it
                // and moves its vertical bar.
                mScroll = widget.widgetGo.transform.parent.GetComponent<UIScrollView>();
                break;
            case "DESC_BG":
                mDescBG = (widget as SUISpriteWidget).sprite;
                // Hidden at assembly so that no empty banner shows before RefreshInfo runs.
                mDescBG.gameObject.SetActive(false);
                break;
            case "DESC":
                mDesc = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "TIME":
                mTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CloseButton":
                mCloseBtn = widget.widgetGo;
                break;
            case "BottomSprite":
                mBottomSprite = widget.widgetGo;
                break;
            case "money_component":
                currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
        }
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
    public override void OnStart(object param = null)
    {
        mMsg2810 = param as C2810_MarketListRespMessage;
        // Paired with the CloseUI call in OnStop, using the same module and index.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7);
        CommonTools.ShowOrHideUI(false);
    }
    public override void OnStop(object param = null)
    {
        mContain.container.Clear();
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7);
        CommonTools.ShowOrHideUI(true);

        // The close event is reported only when the message names one and guide 2028 step 3 is not
        // open; it goes out as message 11 carrying the event id.
        if (string.IsNullOrEmpty(mMsg2810.closeEvent)) return;
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2028, 3)) return;
        C0011_RoleEventReportReqMessage req = new C0011_RoleEventReportReqMessage();
        req.eventId = mMsg2810.closeEvent;
        Notification notify = GameServerHelper.GetInstance().GetMessage(11);
        notify.SetData(req);
        GameServerHelper.GetInstance().SendMessage(notify);
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.MIDDLE_TO_BIG; }
    }

    public override void OnOpenBegin()
    {
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        OperatingListItem prefab = SteinGeneralUtils.EnsureComponent<OperatingListItem>(this.Module.LoadGameObject("OPERATING_LIST_ITEM"));
        mContain.SetPrefab(prefab);
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        currencyHelper.Init();
        mContain.SetContents(mMsg2810.marketList.ToArray(), -1);
        
        bool isSert = false;
        // A row is selected through its own OnClickSelect, and its toggle value is set so it looks
        // selected; selectID keeps the chosen market for the guide check.
        for (int i = 0; i < mContain.container.Count; i++)
        {
            OperatingListItem widget = mContain.container.GetItem(i) as OperatingListItem;
            if (widget.mMenu.marketId == mMsg2810.selectId)
            {
                widget.OnClickSelect();
                widget.mBGBtn.value = true;
                isSert = true;
                selectID = mMsg2810.selectId;
                break;
            }
        }

        // With no match the first row is chosen, which needs at least one market in the list.
        if (!isSert)
        {
            OperatingListItem widget = mContain.container.GetItem(0) as OperatingListItem;
            widget.OnClickSelect();
            widget.mBGBtn.value = true;
            selectID = widget.mMenu.marketId;
        }
        //新手指引
        StartCoroutine(NewGuideEvent());
    }

    IEnumerator NewGuideEvent()
    {
        // Scrollbars are refreshed and 0.1 seconds pass before the guide check, so the layout is
        // settled before the scroll value is set.
        mScroll.UpdateScrollbars(true);
        yield return new WaitForSeconds(0.1f);
        //指引判断
        if (PlayerGuideManager.GetInstance().GuideIsOpen(3011, 2))
        {
            PlayerGuideData _gData = PlayerGuideManager.GetInstance().GetPlayerGuide(3011, 2);
            // When the guide's target market is already selected there is nothing to guide: the
            // coroutine waits one frame and ends.
            if (selectID.ToString() == _gData.value)
            {
                yield return null;//如果已经在指定页面,则退出
                yield break;
            }
            for (int i = 0; i < mContain.container.Count; i++)
            {
                OperatingListItem obj = mContain.container.GetItem(i) as OperatingListItem;

                if (obj.mMenu.marketId.ToString() == _gData.value)
                {
                    mScroll.UpdateScrollbars(true);
                    // A scroll bar is added when none exists, so the position can be set through
                    // its value.
                    if (this.mScroll.verticalScrollBar == null)
                    {
                        UIScrollBar vertBar = mScroll.gameObject.AddComponent<UIScrollBar>();
                        mScroll.verticalScrollBar = vertBar;
                    }
                    // The scroll position is the row's id over the row count: id 3 of 10 rows
                    // gives 0.3.
                    mScroll.verticalScrollBar.value =  (float)obj.id / mContain.container.Count;
                    // The guided action selects the row the same way OnOpenComplete does.
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(obj.gameObject, () =>
                    {
                        obj.OnClickSelect();
                        obj.mBGBtn.value = true;
                    }, 3011, 2);
                    break;
                }
            }
        }
    }

    public void OnClickClose()
    {
        // Module call 20 is made before the panel closes itself.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, 20);
        SelfClose();
    }

    /// <summary>
    /// Hides the red point of the first row whose market id equals param, which must be a boxed
    /// int.
    /// </summary>
    public void ClearRed(object param)
    {
        if (param == null) return;
        int marketID = (int)param;
        for (int i = 0; i < mContain.container.Count; i++)
        {
            OperatingListItem widget = mContain.container.GetItem(i) as OperatingListItem;
            if (widget.mMenu.marketId == marketID)
            {
                NGUITools.SetActive(widget.mPoint, false);
                break;
            }
        }
    }

    /// <summary>
    /// A null param hides both the banner and the bottom strip. Market types 5, 30 and 31 show the
    /// bottom strip. A bannerImage of 0 or less hides the banner and leaves the desc and time text
    /// as they were; otherwise the banner sprite is named by the number, so 12 gives "12".
    /// </summary>
    public void RefreshInfo(object param)
    {
        if (param == null)
        {
            NGUITools.SetActive(mDescBG.gameObject, false);
            NGUITools.SetActive(mBottomSprite, false);
            return;
        }
        MarketBaseItem mBase = param as MarketBaseItem;
        if (mBase.marketType == 5 || mBase.marketType == 30 || mBase.marketType == 31)
        {
            NGUITools.SetActive(mBottomSprite, true);
        }
        else
        {
            NGUITools.SetActive(mBottomSprite, false);
        }

        if (mBase.bannerImage <= 0)
        {
            NGUITools.SetActive(mDescBG.gameObject, false);
            return;
        }
        NGUITools.SetActive(mDescBG.gameObject, true);
        mDescBG.spriteName = mBase.bannerImage.ToString();
        mDesc.text = mBase.desc;
        mTime.text = mBase.times;
    }
}
