/*
 * Shows the battlefield result screen: OnStart takes a C0794_BattlefieldResultNotifyMessage, marks
 * rows with MVP or default flags, and either starts a 30-second auto-exit countdown or offers a
 * plain close button. OnOpenComplete then calls Refresh, which sums each team's attack, damage and
 * heal, fills the left (own) and right (opposing) containers with BattleFieldResultItem rows and
 * lists any rewards. OnClickSwitch flips every row between kill/death/score and percentage shares,
 * and the rows get those shares back from GetPercent or GetPercentTarget. A praise click in any
 * row sends a like request and then hides every praise button through ContainInvoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using ProtoBattlefield;
using ProtoCommon;
using ProtoMap;

public class BattleFieldResultUI : ASteinUIBase
{
    private GameObject mPanel;
    private ContainerWidget mLeft;
    private ContainerWidget mRight;
    private GameObject mLeftTitle;
    private GameObject mLeftTitle2;
    private GameObject mRightTitle;
    private GameObject mRightTitle2;
    private UILabel mLeftScore;
    private UILabel mRightScore;
    private GameObject mWin;
    private GameObject mFailure;
    private GameObject mDefault;
    private UILabel mSwitchBtnLabel;
    private GameObject mAwardPanel;
    private ContainerWidget mAwardContain;
    private UILabel mExitLabel;
    private GameObject mExitBtn;
    private GameObject mCloseBtn;
    private GameObject mCameraBtn;
    private GameObject mSwicthBtn;
    /// <summary>
    /// Set by OnStart and kept for the whole showing; OnStart changes its lists in place (flags,
    /// sort order), and Refresh and the rows read them afterwards.
    /// </summary>
    private C0794_BattlefieldResultNotifyMessage mMsg0794;

    private SteinTimer mExitTimer;  //倒计时

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "PANEL":
                mPanel = widget.widgetGo;
                break;
            case "LeftContain":
                mLeft = widget as ContainerWidget;
                break;
            case "RightContain":
                mRight = widget as ContainerWidget;
                break;
            case "LeftTitle":
                mLeftTitle = widget.widgetGo;
                break;
            case "RightTitle":
                mRightTitle = widget.widgetGo;
                break;
            case "LeftTitle2":
                mLeftTitle2 = widget.widgetGo;
                break;
            case "RightTitle2":
                mRightTitle2 = widget.widgetGo;
                break;
            case "LeftScore":
                mLeftScore = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RightScore":
                mRightScore = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Win":
                mWin = widget.widgetGo;
                break;
            case "Failure":
                mFailure = widget.widgetGo;
                break;
            case "Default":
                mDefault = widget.widgetGo;
                break;
            case "SwitchBtnLabel":
                mSwitchBtnLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "AwardTitle":
                mAwardPanel = widget.widgetGo;
                break;
            case "AwardContain":
                mAwardContain = widget as ContainerWidget;
                break;
            case "ExitLabel":
                mExitLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ExitBtn":
                mExitBtn = widget.widgetGo;
                break;
            case "CloseBtn":
                mCloseBtn = widget.widgetGo;
                break;
            case "CameraBtn":
                mCameraBtn = widget.widgetGo;
                // The camera button starts hidden, and OnStart shows it only on victory; a click
                // hides the switch button and opens the share screen, and OnEnable shows the
                // switch button again.
                mCameraBtn.gameObject.SetActive(false);
                UIEventListener.Get(widget.widgetGo).onClick = (obj) =>
                {
                    mSwicthBtn.SetActive(false);
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShare.MODULE_ID, XBModuleDefine.DefineShare.UI_SCREEN, null);
                };
                break;
            case "SwitchBtn":
                mSwicthBtn = widget.widgetGo;
                mSwicthBtn.gameObject.SetActive(true);
                break;
        }
    }

	public override string DefaultLayer
    {
        get { return "main"; }
    }
	
    public override string Displayer { get { return "Main"; } }

    void OnEnable()
    {

        // The field is only assigned during widget assembly, so it is checked before use.
        if (mSwicthBtn != null)
        {
            mSwicthBtn.SetActive(true);
        }
    }

    /// <summary>
    /// UI相关信息初始化
    /// </summary>
    public override void OnStart(object param = null)
    {
        mMsg0794 = param as C0794_BattlefieldResultNotifyMessage;
        
        // type=-1:  下线打开，显示默认值
        // type=0:  战败
        // type=1:  胜利
        if (mMsg0794.type == -1)
        {
            // Type -1 is the default view: every row gets flag -1, which hides its praise button
            // and MVP badge; there is no countdown and only the close button is shown.
            for (int i = 0; i < mMsg0794.targetItem.Count; i++)
            {
                mMsg0794.targetItem[i].flag = -1;
            }
            for (int i = 0; i < mMsg0794.selfItem.Count; i++)
            {
                mMsg0794.selfItem[i].flag = -1;
            }

            mExitBtn.SetActive(false);
            mCloseBtn.SetActive(true);
            mExitLabel.text = string.Empty;
        }
        else
        {
            if (mMsg0794.type == 0)  //战败
            {
                // Sort uses CompareScore (highest score first), so index 0 is the top scorer; on
                // defeat the opposing top row gets flag 2, on victory the own top row gets flag 1,
                // and rows with a positive flag show the MVP badge.
                mMsg0794.targetItem.Sort(CompareScore);
                mMsg0794.targetItem[0].flag = 2;
            }
            else  //胜利
            {
                mMsg0794.selfItem.Sort(CompareScore);
                mMsg0794.selfItem[0].flag = 1;
                mCameraBtn.SetActive(true);
            }

            mExitBtn.SetActive(true);
            mCloseBtn.SetActive(false);
            // The timer is created once and reused; the label is set to 30 straight away because
            // the handler only writes it when the timer raises an event, and TIMER_END calls
            // OnClickExit.
            if (mExitTimer == null)
            {
                mExitTimer = SteinTimer.GenerateCountDownTimer();
                mExitTimer.OnSteinTimerEvent += HandleOnInstanceTimerEvent;
            }
            mExitTimer.StartTimer(30, 1);
            mExitLabel.text = 30 + ManualLangCommon.GetString(14014);  //自动退出竞技场倒计时
        }

        // 隐藏其他UI
        CommonTools.ShowOrHideUI(false);
		// OnStop shows the general UI and these same two kill UIs again, so the hide here and the
		// restore there must stay paired.
		SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineBattleField.MODULE_ID,XBModuleDefine.DefineBattleField.UI_KILL,false);
		SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineBattleField.MODULE_ID,XBModuleDefine.DefineBattleField.UI_KILL2,false);
    }

    public override void OnOpenBegin() { }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Refresh depends on mMsg0794, which OnStart has already set by this point.
        Refresh();
    }

    public override void OnStop(object param = null)
    {
		CommonTools.ShowOrHideUI(true);
		SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineBattleField.MODULE_ID,XBModuleDefine.DefineBattleField.UI_KILL,true);
		SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineBattleField.MODULE_ID,XBModuleDefine.DefineBattleField.UI_KILL2,true);

        // The handler is removed before the timer is stopped and dropped, so a closed screen
        // cannot get TIMER_END and send an exit request; the next non-default open builds a new
        // timer.
        if (mExitTimer != null)
        {
            mExitTimer.OnSteinTimerEvent -= HandleOnInstanceTimerEvent;
            mExitTimer.StopTimer();
            mExitTimer = null;
        }

        // Refresh adds ContainInvoke to both containers on every open, so removing it here keeps
        // one subscription per showing.
        mLeft.container.OnItemEvent -= ContainInvoke;
        mRight.container.OnItemEvent -= ContainInvoke;
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // One row prefab serves both team lists; reward cells use the goods prefab.
        BattleFieldResultItem item = SteinGeneralUtils.EnsureComponent<BattleFieldResultItem>(Module.LoadGameObject("BattleFieldResultItem"));
        mLeft.SetPrefab(item);
        mRight.SetPrefab(item);

        BattleFieldGoods item2 = SteinGeneralUtils.EnsureComponent<BattleFieldGoods>(Module.LoadGameObject("GOODS_ITEM"));
        mAwardContain.SetPrefab(item2);
    }

    /// <summary>
    /// 离开
    /// </summary>
    public void OnClickExit()
    {
        // Sends the map-exit request (message 212) and closes; the countdown's TIMER_END uses this
        // same path, so auto-exit and a button press behave alike.
        C0212_MapExitReqMessage req = new C0212_MapExitReqMessage();

        ProtoMap.C0212_MapExitReqMessage objectAsT = req;
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(212);
        ((Albenor.Commons.Network.IMessage)notification).SetData<ProtoMap.C0212_MapExitReqMessage>(objectAsT);
        GameServerHelper.GetInstance().SendMessage(notification);

        SelfClose(null);
        
    }

    /// <summary>
    /// 关闭
    /// </summary>
    public void OnClickClose()
    {
        SelfClose(null);
    }

    /// <summary>
    /// 按总分排序
    /// </summary>
    public int CompareScore(BattleStatRoleItem a, BattleStatRoleItem b)
    {
        // Descending order: for scores 10 and 30 the 30 row sorts first; equal scores return 0,
        // and List.Sort does not keep their original order.
        if (a.score > b.score)
        {
            return -1;
        }
        else if (a.score < b.score)
        {
            return 1;
        }
        return 0;
    }
    
    private void Refresh()
    {
        NGUITools.SetActive(mPanel, true);

        mLeftScore.text = mMsg0794.selfScore.ToString();
        mRightScore.text = mMsg0794.targetScore.ToString();

        // Totals are rebuilt on every Refresh, separately for each team; GetPercent divides by the
        // own-team totals and GetPercentTarget by the opposing ones.
        mTotalHurt = 0;
        mTotalHurted = 0;
        mTotalCure = 0;
        for (int i = 0; i < mMsg0794.selfItem.Count; i++)
        {
            mTotalHurt += mMsg0794.selfItem[i].attack;
            mTotalHurted += mMsg0794.selfItem[i].damage;
            mTotalCure += mMsg0794.selfItem[i].heal;
        }
        mTotalHurt2 = 0;
        mTotalHurted2 = 0;
        mTotalCure2 = 0;
        for (int i = 0; i < mMsg0794.targetItem.Count; i++)
        {
            mTotalHurt2 += mMsg0794.targetItem[i].attack;
            mTotalHurted2 += mMsg0794.targetItem[i].damage;
            mTotalCure2 += mMsg0794.targetItem[i].heal;
        }

        // Clearing first stops rows from an earlier showing piling up; Reposition lays out the new
        // rows.
        mLeft.container.Clear();
        mLeft.SetContents(mMsg0794.selfItem.ToArray());
        mLeft.container.Reposition();
        mLeft.container.OnItemEvent += ContainInvoke;

        mRight.container.Clear();
        mRight.SetContents(mMsg0794.targetItem.ToArray());
        mRight.container.Reposition();
        mRight.container.OnItemEvent += ContainInvoke;

        // Type -1, 0 and 1 each show exactly one banner; any other type shows none.
        mDefault.SetActive(mMsg0794.type == -1);
        mWin.SetActive(mMsg0794.type == 1);
        mFailure.SetActive(mMsg0794.type == 0);

        // The switch label is the view state read by OnClickSwitch; 450025 stands for the basic
        // view, so every open starts in the basic view with the first title pair.
        mSwitchBtnLabel.text = ManualLangCommon.GetString(450025);
        mLeftTitle.SetActive(true);
        mRightTitle.SetActive(true);
        mLeftTitle2.SetActive(false);
        mRightTitle2.SetActive(false);

        List<ProtoDrop.DropRewardItem> items = mMsg0794.item;

        List<ItemCell> itemCells = CommonTools.GetItemCell(items, true);
        // A null or empty reward list hides the award panel and returns early.
        if (itemCells == null || itemCells.Count <= 0)
        {
            mAwardPanel.SetActive(false);
            return;
        }

        mAwardPanel.SetActive(true);
        mAwardContain.SetContents(itemCells.ToArray());
        mAwardContain.container.Reposition();
    }

    /// <summary>
    /// 切换
    /// </summary>
    public void OnClickSwitch()
    {
        // A label equal to 450024 means percentages are showing, so the click goes back to basic
        // data. For example, after Refresh the label is 450025: the first click shows percentages
        // and sets 450024, and the second click restores basic data and 450025.
        bool isBasicState = mSwitchBtnLabel.text.Equals(ManualLangCommon.GetString(450024));
        mSwitchBtnLabel.text = ManualLangCommon.GetString(isBasicState ? 450025 : 450024);

        for (int i = 0; i < mLeft.container.Count; i++)
        {
            BattleFieldResultItem item = mLeft.container.GetItem(i) as BattleFieldResultItem;
            if (isBasicState)
            {
                item.RefreshBasicData();
            }
            else
            {
                // Left rows are measured against the own team's totals (true) and right rows
                // against the opposing team's totals (false).
                item.RefreshBattleData(true);
            }
        }

        for (int i = 0; i < mRight.container.Count; i++)
        {
            BattleFieldResultItem item = mRight.container.GetItem(i) as BattleFieldResultItem;
            if (isBasicState)
            {
                item.RefreshBasicData();
            }
            else
            {
                item.RefreshBattleData(false);
            }
        }

        // The first title pair heads the basic columns and the second pair heads the percentage
        // columns.
        mLeftTitle.SetActive(isBasicState);
        mRightTitle.SetActive(isBasicState);
        mLeftTitle2.SetActive(!isBasicState);
        mRightTitle2.SetActive(!isBasicState);
    }

    /// <summary>
    /// 定时器回调
    /// </summary>
    /// <param name="eventType">Eventtype.</param>
    /// <param name="paramArray">Paramarray.</param>
    private void HandleOnInstanceTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            // On TIMER_START the label is rewritten with LeftTime cut to whole seconds; TIMER_END
            // exits just as the exit button does.
            case SteinTimerEvent.TIMER_START:
                int leftTime = (int)mExitTimer.LeftTime;
                mExitLabel.text = leftTime + ManualLangCommon.GetString(14014);
                break;
            case SteinTimerEvent.TIMER_END:
                OnClickExit();
                break;
        }
    }

    private float mTotalHurt;
    private float mTotalHurted;
    private float mTotalCure;
    /// <summary>
    /// Returns value as a share of the own team's total for type 1 attack, 2 damage or 3 heal,
    /// rounded to four decimals. For example, 250 of 1000 gives 0.25, and 1 of 3 gives 0.3333
    /// (3333.33 rounds to 3333). It returns 0 when that total is not positive or the type is
    /// unknown, which avoids dividing by zero.
    /// </summary>
    public float GetPercent(int type, int value)
    {
        switch (type)
        {
            case 1:
                if (mTotalHurt <= 0)
                {
                    return 0;
                }
                float r = value * 1f / (float)mTotalHurt;
                r = Mathf.Round(r * 10000);
                r /= 10000;
                return r;
            case 2:
                if (mTotalHurted <= 0)
                {
                    return 0;
                }
                float r2 = value * 1f / (float)mTotalHurted;
                r2 = Mathf.Round(r2 * 10000);
                r2 /= 10000;
                return r2;
            case 3:
                if (mTotalCure <= 0)
                {
                    return 0;
                }
                float r3 = value * 1f / (float)mTotalCure;
                r3 = Mathf.Round(r3 * 10000);
                r3 /= 10000;
                return r3;
        }
        return 0;
    }

    private float mTotalHurt2;
    private float mTotalHurted2;
    private float mTotalCure2;
    /// <summary>
    /// Same rounding and zero rules as GetPercent, but measured against the opposing team's totals.
    /// </summary>
    public float GetPercentTarget(int type, int value)
    {
        switch (type)
        {
            case 1:
                if (mTotalHurt2 <= 0)
                {
                    return 0;
                }
                float r = value * 1f / (float)mTotalHurt2;
                r = Mathf.Round(r * 10000);
                r /= 10000;
                return r;
            case 2:
                if (mTotalHurted2 <= 0)
                {
                    return 0;
                }
                float r2 = value * 1f / (float)mTotalHurted2;
                r2 = Mathf.Round(r2 * 10000);
                r2 /= 10000;
                return r2;
            case 3:
                if (mTotalCure2 <= 0)
                {
                    return 0;
                }
                float r3 = value * 1f / (float)mTotalCure2;
                r3 = Mathf.Round(r3 * 10000);
                r3 /= 10000;
                return r3;
        }
        return 0;
    }

    /// <summary>
    /// Both arguments are ignored: any item event from either list hides the praise button on every
    /// row in both lists, so only one praise can be sent per showing.
    /// </summary>
    public void ContainInvoke(int eventOp, ASUIItemBase item)
    {
        for (int i = 0; i < mLeft.container.Count; i++)
        {
            BattleFieldResultItem item2 = mLeft.container.GetItem(i) as BattleFieldResultItem;
            item2.mPraiseBtn.SetActive(false);
        }
        for (int i = 0; i < mRight.container.Count; i++)
        {
            BattleFieldResultItem item2 = mRight.container.GetItem(i) as BattleFieldResultItem;
            item2.mPraiseBtn.SetActive(false);
        }
    }
}


public class BattleFieldResultItem : ASUIItemBase
{
    private UIIcon mHead;
    private UILabel mName;
    private UILabel mScore1;
    private UILabel mScore2;
    private UILabel mScore3;
    private UILabel mScore32;
    private UILabel mMvp;
    private UISprite mMvpIcon;
    public GameObject mPraiseBtn;

    /// <summary>
    /// Set by SetContentImpl; RefreshBasicData, RefreshBattleData and OnClickPraise all read it, so
    /// content must be set before they run.
    /// </summary>
    private BattleStatRoleItem mData;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "HEAD":
                mHead = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "NAME":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "SCORE1":
                mScore1 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "SCORE2":
                mScore2 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "SCORE3":
                mScore3 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "SCORE32":
                mScore32 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Mvp":
                mMvp = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MvpIcon":
                mMvpIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "PraiseBtn":
                mPraiseBtn = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Null content leaves the row as it was, including its earlier mData.
        if (content == null) return;

        mData = content as BattleStatRoleItem;

        NGUITools.SetActive(gameObject, true);

        mHead.IconID = mData.headId;  //头像
        // The local player's row is found by comparing the RoleId string with roleId.ToString();
        // that row gets a yellow name and no praise button, and other rows get a light name and a
        // praise button.
        if (RoleCharacter.GetInstance().RolePlayer.RoleId.Equals(mData.roleId.ToString()))
        {
            mName.text = "[ffff00]" + mData.roleName;
            mPraiseBtn.SetActive(false);
        }
        else
        {
            mName.text = "[F9F4E0]" + mData.roleName;
            mPraiseBtn.SetActive(true);
        }
        // Flag -1 (the default view) hides the praise button even on other players' rows.
        if (mData.flag == -1)
        {
            mPraiseBtn.SetActive(false);
        }

        RefreshBasicData();
    }

    /// <summary>
    /// 刷新基础数据
    /// </summary>
    public void RefreshBasicData()
    {
        mScore1.text = mData.killNum.ToString();
        mScore2.text = mData.deadNum.ToString();
        mScore3.text = mData.score.ToString();
        mScore32.text = string.Empty;
        mMvp.text = mData.score.ToString();

        // A flag of 0 or less shows the plain score; a positive flag shows the MVP label with the
        // same score, using sprite "P_mvpl" for flag 1 and "P_mvph" for any other positive flag,
        // such as 2.
        if (mData.flag <= 0)
        {
            mScore3.gameObject.SetActive(true);
            mMvp.gameObject.SetActive(false);
        }
        else
        {
            mScore3.gameObject.SetActive(false);
            mMvp.gameObject.SetActive(true);
            mMvpIcon.spriteName = mData.flag == 1 ? "P_mvpl" : "P_mvph";
        }
    }

    /// <summary>
    /// 刷新战斗数据
    /// </summary>
    /// <param name="isSelf">是否自己的数据</param>
    public void RefreshBattleData(bool isSelf)
    {
        // _moduleId is set to the battlefield module before OwnerModule is used to find the open
        // result UI, whose totals give the percentages.
        _moduleId = XBModuleDefine.DefineBattleField.MODULE_ID;
        BattleFieldResultUI ui = OwnerModule.GetOpennedUi(XBModuleDefine.DefineBattleField.UI_RESULT) as BattleFieldResultUI;
        float r = isSelf ? ui.GetPercent(1, mData.attack) : ui.GetPercentTarget(1, mData.attack);
        // Each ratio is multiplied by 100 and shown with two decimals, so 0.3333 becomes "33.33%".
        // mScore1 and mScore2 are reused for the attack and damage shares and mScore32 for heal,
        // while score and MVP are hidden; RefreshBasicData undoes this and clears mScore32.
        mScore1.text = (r * 100).ToString("F2") + "%";
        r = isSelf ? ui.GetPercent(2, mData.damage) : ui.GetPercentTarget(2, mData.damage);
        mScore2.text = (r * 100).ToString("F2") + "%";
        r = isSelf ? ui.GetPercent(3, mData.heal) : ui.GetPercentTarget(3, mData.heal);
        mScore32.text = (r * 100).ToString("F2") + "%";
        mScore3.gameObject.SetActive(false);
        mMvp.gameObject.SetActive(false);
    }

    public void OnClickPraise()
    {
        C0805_BattlefieldLikeReqMessage req = new C0805_BattlefieldLikeReqMessage();
        // Sends a like request (message 805) for this row's role, then raises item event 0, which
        // ContainInvoke handles by hiding all praise buttons.
        req.roleId = mData.roleId;

        C0805_BattlefieldLikeReqMessage objectAsT = req;
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(805);
        ((Albenor.Commons.Network.IMessage)notification).SetData<C0805_BattlefieldLikeReqMessage>(objectAsT);
        GameServerHelper.GetInstance().SendMessage(notification);

        //隐藏点赞按钮
        InvokeItemEvent(0);
    }
}
