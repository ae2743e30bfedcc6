/*
 * Row items for several carnival reward screens: title icons on a rank path, path conditions, day
 * conditions, practice conditions and guild ranking rows. Each class first captures its child
 * widgets by GameObject name in OnPostWidgetAssemble. SetContentImpl then casts the row's content
 * to a server message item and fills labels, buttons and a goods container. Clicks get a request
 * from GameServerHelper.GetMessage by message number, fill it with ids from the row or from the
 * open CarnivaRewardArmyRankPathUI, and send it. The shown Go handlers send a 1021 request and
 * close carnival UI slot 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Albenor.Commons.Network;
using UnityEngine;

#region 陈列杯子
/// <summary>
/// Icon for one title on the rank path. OnPostWidgetAssemble must have captured every named child
/// before SetContentImpl runs, because SetContentImpl uses those fields directly.
/// </summary>
public class CarnivalRewardArmyRankItem : ASUIItemBase
{
    public UISprite mIcon;
    private UILabel mTittle;
    private GameObject mLock;
    private UILabel mTip1;
    private UILabel mTip11;

    public GameObject mLine1;
    public GameObject mLine11;
    public GameObject mPoint;

    /// <summary>
    /// Title data from the last SetContentImpl. OnBgClick reads its open flag and its id.
    /// </summary>
    public ProtoMarket.ReachTitleItem mTitleItem = null;
    private static Dictionary<string,int> ain=null;


    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Child widgets are matched by GameObject name, so renaming a prefab child leaves its
        // field unset.
        switch (widget.widgetGo.name)
        {
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UISprite>();
                // The icon itself is the click target. SetContentImpl turns its BoxCollider on or
                // off.
                UIEventListener.Get(widget.widgetGo).onClick = OnBgClick;
                break;
            case "Tittle":
                mTittle = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Lock":
                mLock = widget.widgetGo;
                break; 
            case "Tips1":
                mTip1 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Tips11":
                mTip11 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Line1":
                mLine1 = widget.widgetGo;
                break;
            case "Line11":
                mLine11 = widget.widgetGo;
                break;
            case "Point":
                mPoint = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mTitleItem = content as ProtoMarket.ReachTitleItem;
        // Rows alternate on the parity of the base id. For example, id 4 shows Tip1 and Line1,
        // while id 5 shows Tip11 and Line11, so neighbouring titles use alternating label and line
        // objects.
        if (this.id % 2 == 0)//偶数
        {
            mTip1.gameObject.SetActive(true);
            mTip11.gameObject.SetActive(false);
            mLine1.gameObject.SetActive(true);
            mLine11.gameObject.SetActive(false);

        }
        else
        {
            mTip1.gameObject.SetActive(false);
            mTip11.gameObject.SetActive(true);
            mLine1.gameObject.SetActive(false);
            mLine11.gameObject.SetActive(true);
        }
        // Both labels get the same text, so whichever one is active shows the title.
        mTip1.text = mTip11.text = CommonTools.General_Black + mTitleItem.title;
        // The sprite name is the icon id as a decimal string, so iconId 12 selects sprite "12".
        // MakePixelPerfect then sizes the widget to that sprite.
        mIcon.spriteName = mTitleItem.iconId.ToString();
        mIcon.MakePixelPerfect();

        // A closed title is grayed, shows the lock and has its collider disabled, so clicking the
        // icon does nothing.
        if (mTitleItem.open)
        {
            mIcon.GraySprite( false);
            mLock.SetActive(false);
            mIcon.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            mIcon.GraySprite(true);
            mLock.SetActive(true);
            mIcon.GetComponent<BoxCollider>().enabled = false;
        }

        // The point marker follows the item's hint flag.
        mPoint.SetActive(mTitleItem.hint);
    }

    /// <summary>
    /// Asks the server for a title's details, but only when the title is open and the path UI is
    /// open with its 2869 message loaded. The request carries that message's marketId and this
    /// title's id.
    /// </summary>
    public void OnBgClick(GameObject pObj)
    {
        if (mTitleItem.open)
        {
            CarnivaRewardArmyRankPathUI ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_ARMY_RANK_PATH) as CarnivaRewardArmyRankPathUI;
            if (ui != null && ui.m2869Msg != null)
            {
                ProtoMarket.C2853_ReachDetailReqMessage protoMsg = new ProtoMarket.C2853_ReachDetailReqMessage();
                Notification req = GameServerHelper.GetInstance().GetMessage(2853);
                protoMsg.marketId = ui.m2869Msg.baseItem.marketId;
                protoMsg.id = mTitleItem.id;
                req.SetData(protoMsg);
                GameServerHelper.GetInstance().SendMessage(req);
            }
        }
    }
}
#endregion

#region 陈列路径
/// <summary>
/// One condition row on the rank path: a description with progress, the reward goods, and a Go, Get
/// or Got state.
/// </summary>
public class CarnivalRewardArmyRankPathItem : ASUIItemBase
{
    UILabel mDesc;
    ContainerWidget mContain;
    GameObject mGot;
    GameObject mGoBtn;
    GameObject mGetBtn;
    public ProtoMarket.ReachCondItem mItem = null;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Desc":
                mDesc = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Contain":
                mContain = (ContainerWidget)widget;
                break;
            case "Get_Btn":
                mGetBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickGet;
                break;
            case "Go_Btn":
                mGoBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickGo;
                break;
            case "Got":
                mGot = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mItem = content as ProtoMarket.ReachCondItem;
        // Progress goes on a new line inside angle brackets. It uses one color tag when curValue
        // reaches goalValue and another tag otherwise; curValue 3 with goalValue 5 picks the
        // second tag and ends with <3/5>.
        mDesc.text = CommonTools.General_Black + mItem.name + " " + (mItem.curValue >= mItem.goalValue ? "\n[106500]<" : "\n[ff0000]<") + mItem.curValue + "/" + mItem.goalValue + ">";
        SetBtn(mItem.rewardState);

        // On every SetContentImpl the reward prefab is loaded and given a CarnivalGoodsItem
        // component. The container is then refilled from tokenGoodsItem and repositioned.
        CarnivalGoodsItem pCarnivalGoodsItem = SteinGeneralUtils.EnsureComponent<CarnivalGoodsItem>(base.OwnerModule.LoadGameObject("Carnival_reward_item"));
        mContain.SetPrefab(pCarnivalGoodsItem);
        mContain.SetContents(CommonTools.GetItemCell(mItem.tokenGoodsItem, true).ToArray());
        mContain.container.Reposition();
    }
    /// <summary>
    /// rewardState 0 shows Go only when the condition has a non-zero forwardId, 1 shows Get and 2
    /// shows Got. Any other value hides all three.
    /// </summary>
    public void SetBtn(int rewardState)
    {
        if (rewardState == 0)
        {
            mGoBtn.SetActive(mItem.forwardId != 0);
            mGetBtn.SetActive(false);
            mGot.SetActive(false);
        }
        else
        {
            mGoBtn.SetActive(false);
            mGetBtn.SetActive(rewardState == 1);
            mGot.SetActive(rewardState == 2);
        }
    }

    /// <summary>
    /// Claims this condition's reward. It needs the open path UI with both m2869Msg and m2870Msg
    /// present, taking marketId from the first and id from the second. If either is missing,
    /// nothing is sent.
    /// </summary>
    public void OnClickGet(GameObject pObj)
    {
        CarnivaRewardArmyRankPathUI ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_REWARD_ARMY_RANK_PATH) as CarnivaRewardArmyRankPathUI;
        if (ui != null && ui.m2869Msg != null && ui.m2870Msg!=null)
        {
            ProtoMarket.C2854_ReachRewardReqMessage protoMsg = new ProtoMarket.C2854_ReachRewardReqMessage();
            Notification req = GameServerHelper.GetInstance().GetMessage(2854);
            protoMsg.marketId = ui.m2869Msg.baseItem.marketId;
            protoMsg.id = ui.m2870Msg.id;
            protoMsg.condId = mItem.condId;
            req.SetData(protoMsg);
            GameServerHelper.GetInstance().SendMessage(req);
        }
    }

    /// <summary>
    /// Sends a 1021 go request with forwardId, then closes carnival UI slot 3, which CarnivalModule
    /// registers as CarnivaRewardUI. A zero forwardId returns before anything is sent.
    /// </summary>
    public void OnClickGo(GameObject pObj)
    {
        if (mItem.forwardId == 0)
        {
            return;
        }
        ProtoProceed.C1021_ProceedGoReqMessage msg = new ProtoProceed.C1021_ProceedGoReqMessage();
        Notification req = GameServerHelper.GetInstance().GetMessage(1021);
        msg.goId = mItem.forwardId;
        req.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(req);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineCarnival.MODULE_ID, 3, null);
    }
}
#endregion

#region 天数规则
/// <summary>
/// Day condition row. For state 0 its Go button is shown whatever forwardId is, while OnClickGo
/// returns without sending when forwardId is zero.
/// </summary>
public class CarnivalRewardDayDetailItem : ASUIItemBase
{
    UILabel mName;
    UILabel mProgress;
    GameObject mGetBtn;
    GameObject mGoBtn;
    GameObject mGot;
    ContainerWidget mContain;


    public ProtoMarket.ReachCondItem mReach = null;

    /// <summary>
    /// The caller sets marketId and id, and OnClickGet sends them with the 2854 claim.
    /// SetContentImpl does not fill them.
    /// </summary>
    public int marketId;
    public int id;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Progress":
                mProgress = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Get_Btn":
                mGetBtn = widget.widgetGo;
                break;
            case "Go_Btn":
                mGoBtn = widget.widgetGo;
                break;
            case "Got":
                mGot = widget.widgetGo;
                break;
            case "Contain":
                mContain = (ContainerWidget)widget;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mReach = content as ProtoMarket.ReachCondItem;
        // canGet only chooses the color tag of the name line; 5/5 takes the first tag and 4/5 the
        // second. The buttons follow rewardState instead.
        bool  canGet= (mReach.curValue >= mReach.goalValue);
        mName.color = Color.gray;
        mName.text = mReach.name + "  " + (canGet ? "[00ff00]<" : "[ff0000]<") + mReach.curValue + "/" + mReach.goalValue + ">";
        // Text for key 94038 from ManualLangCommon, followed by the star value.
        mProgress.text = ManualLangCommon.GetString(94038, true) + mReach.star;
        SetBtn(mReach.rewardState);

        // _moduleId is assigned before OwnerModule is used to load the reward prefab below.
        _moduleId = XBModuleDefine.DefineCarnival.MODULE_ID;


        CarnivalGoodsItem pCarnivalGoodsItem = SteinGeneralUtils.EnsureComponent<CarnivalGoodsItem>(OwnerModule.LoadGameObject("Carnival_reward_item"));
        mContain.SetPrefab(pCarnivalGoodsItem);
        mContain.SetContents(CommonTools.GetItemCell(mReach.tokenGoodsItem, true).ToArray());
        mContain.container.Reposition();
    }

    public void SetBtn(int rewardState)
    {
        if (rewardState == 0)
        {
            mGoBtn.SetActive(true);
            mGetBtn.SetActive(false);
            mGot.SetActive(false);
        }
        else
        {
            mGoBtn.SetActive(false);
            mGetBtn.SetActive(rewardState == 1);
            mGot.SetActive(rewardState == 2);
        }
    }

    public void OnClickGet()
    {
        ProtoMarket.C2854_ReachRewardReqMessage protoMsg = new ProtoMarket.C2854_ReachRewardReqMessage();
        Notification req = GameServerHelper.GetInstance().GetMessage(2854);
        protoMsg.marketId = marketId;//活动ID
        protoMsg.id = id;
        protoMsg.condId = mReach.condId;
        req.SetData(protoMsg);
        GameServerHelper.GetInstance().SendMessage(req);
    }

    public void OnClickGo()
    {
        if (mReach.forwardId == 0)
        {
            return;
        }
        ProtoProceed.C1021_ProceedGoReqMessage msg = new ProtoProceed.C1021_ProceedGoReqMessage();
        Notification req = GameServerHelper.GetInstance().GetMessage(1021);
        msg.goId = mReach.forwardId;
        req.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(req);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineCarnival.MODULE_ID, 3, null);
    }
}
#endregion

#region 修炼路径
/// <summary>
/// Practice condition row. Claims go out as message 2859 with the itemId and marketId supplied
/// through setItemId.
/// </summary>
public class CarnivalRewardPracticeDetailItem : ASUIItemBase
{
    UILabel mName;
    UILabel mProgress;
    GameObject mGetBtn;
    GameObject mGoBtn;
    GameObject mGot;
    ContainerWidget mContain;

    public ProtoMarket.PracticeCondItem mReach = null;

    public int marketId;
    public int itemId;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Progress":
                mProgress = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Get_Btn":
                mGetBtn = widget.widgetGo;
                break;
            case "Go_Btn":
                mGoBtn = widget.widgetGo;
                break;
            case "Got":
                mGot = widget.widgetGo;
                break;
            case "Contain":
                mContain = (ContainerWidget)widget;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mReach = content as ProtoMarket.PracticeCondItem;
        mName.text=mReach.name;
        mProgress.text = ManualLangCommon.GetString(744, true) + mReach.num;
        SetBtn(mReach.rewardState);

        _moduleId = XBModuleDefine.DefineCarnival.MODULE_ID;


        CarnivalGoodsItem pCarnivalGoodsItem = SteinGeneralUtils.EnsureComponent<CarnivalGoodsItem>(OwnerModule.LoadGameObject("Carnival_reward_item"));
        mContain.SetPrefab(pCarnivalGoodsItem);
        mContain.SetContents(CommonTools.GetItemCell(mReach.tokenGoodsItem, true).ToArray());
        mContain.container.Reposition();
    }

    /// <summary>
    /// In state 0 a zero forwardId hides Go. The other states also rewrite the progress label with
    /// the same text SetContentImpl already set.
    /// </summary>
    public void SetBtn(int rewardState)//0-未完成1-还没领取2-已领取
    {
        if (rewardState == 0)
        {
            mGoBtn.SetActive(mReach.forwardId != 0);
            mGetBtn.SetActive(false);
            mGot.SetActive(false);
        }
        else
        {
            mGoBtn.SetActive(false);
            mGetBtn.SetActive(rewardState == 1);
            mGot.SetActive(rewardState == 2);
            mProgress.text = ManualLangCommon.GetString(744, true) + mReach.num;
        }
    }

    public void OnClickGet()
    {
        ProtoMarket.C2859_PracticeRewardReqMessage protoMsg = new ProtoMarket.C2859_PracticeRewardReqMessage();
        Notification req = GameServerHelper.GetInstance().GetMessage(2859);
        protoMsg.marketId = marketId;//活动ID
        protoMsg.itemId = itemId;
        protoMsg.condId = mReach.condId;
        req.SetData(protoMsg);
        GameServerHelper.GetInstance().SendMessage(req);
    }

    public void OnClickGo()
    {
        if (mReach.forwardId == 0)
        {
            return;
        }
        ProtoProceed.C1021_ProceedGoReqMessage msg = new ProtoProceed.C1021_ProceedGoReqMessage();
        Notification req = GameServerHelper.GetInstance().GetMessage(1021);
        msg.goId = mReach.forwardId;
        req.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(req);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineCarnival.MODULE_ID, 3, null);
    }

    /// <summary>
    /// Call this before OnClickGet, which sends both values; the item id is the first argument and
    /// the market id the second.
    /// </summary>
    public void setItemId(int id,int market)
    {
        itemId = id;
        marketId = market;
    }
}

/// <summary>
/// Guild ranking row showing level, battle score, guild name and reward goods. Its rank display is
/// set by setIcon.
/// </summary>
public class CarnivalRewardPracticeDetailItem1 : ASUIItemBase
{
    UILabel mRanking;
    UILabel mLevel;
    UILabel mBattleScore;
    UILabel mGuildName;
    UISprite mIcon;

    ContainerWidget mContain;

    public ProtoMarket.PracticeGuildItem mReach = null;
    public int marketId;
    public int day;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "ranking":
                mRanking = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "battleScore":
                mBattleScore = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "guildName":
                mGuildName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "icon":
                mIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Contain":
                mContain = (ContainerWidget)widget;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mReach = content as ProtoMarket.PracticeGuildItem;
        // Placeholder rank that setIcon replaces.
        mRanking.text = "0";
        mLevel.text = mReach.level.ToString();
        mBattleScore.text = mReach.battleScore.ToString();
        mGuildName.text = mReach.guildName;
        _moduleId = XBModuleDefine.DefineCarnival.MODULE_ID;


        CarnivalGoodsItem pCarnivalGoodsItem = SteinGeneralUtils.EnsureComponent<CarnivalGoodsItem>(OwnerModule.LoadGameObject("Carnival_reward_item"));
        mContain.SetPrefab(pCarnivalGoodsItem);
        mContain.SetContents(CommonTools.GetItemCell(mReach.tokenGoodsItem, true).ToArray());
        mContain.container.Reposition();

    }

    /// <summary>
    /// Ranks of 3 or less show a sprite from CommonTools.GetIconByRank with an empty label. Higher
    /// ranks hide the icon and print the number instead; index 7, for example, shows "7".
    /// </summary>
    public void setIcon(int index)
    {
        mIcon.gameObject.SetActive(true);
        mRanking.text = string.Empty;
        if (index <= 3)
        {
            mIcon.spriteName = CommonTools.GetIconByRank(index);
        }
        else
        {
            mRanking.text = index.ToString();
            mIcon.gameObject.SetActive(false);
        }
        mIcon.MakePixelPerfect();
    }
}
#endregion
