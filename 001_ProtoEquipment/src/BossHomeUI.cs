/*
 * Runs the full-screen boss home panel. As widgets assemble, named children are cached and buttons
 * wired to click handlers. OnStart then keeps the panel response in mPanelMsg, and Refresh fills
 * the first-kill rewards, the kill-time ranking, the player's own rank, the challenge count and
 * three boss slots. bossHomeItem is read by index as previous, current and next boss, so it needs
 * at least three entries. Handlers send server requests or open the time-purchase view. Each boss
 * preview adds a render-texture unit to mTxChars, and OnCloseComplete removes those units.
 */
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;

public class BossHomeUI : ASteinUIBase
{
    private GameObject mCloseBtn;
    private GameObject mFightBtn;
    private GameObject mTipsBtn;
    private GameObject mViewRewardsBtn;
    private GameObject mAddTimeBtn;
    private ContainerWidget mBossKillRankGrid;
    private ContainerWidget mFristRewardGrid;
    private UILabel mFightTime;
    private GameObject mPreBoss;
    private GameObject mCurBoss;
    private GameObject mNextBoss;
    private UILabel mMyRank;
    private UILabel mMyTime;
    private GameObject mNoBody;
    private UILabel mBossKillRankName;

    private CommonCurrencyHelper mCurrencyHelper;
    /// <summary>
    /// Set in OnStart. Refresh, the fight and add-time handlers and RefreshFightTime read it, so
    /// these only work after OnStart has run.
    /// </summary>
    private ProtoActivity.C0580_ActivityHomeBossPanelRespMessage mPanelMsg;
    /// <summary>
    /// Preview units created by RefreshBossModel, one per slot that has a BossTexture child. They
    /// stay registered with UIRenderTextureMngr until OnCloseComplete removes them.
    /// </summary>
    private List<UIRenderPreviewModel> mTxChars = new List<UIRenderPreviewModel>();

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "money_component":
                mCurrencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
            case "Close":
                mCloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                break;
            case "FightBtn":
                mFightBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnFightClick;

                break;
            case "tipsBtn":
                mTipsBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnTipsClick;
                break;
            case "ViewRewards":
                mViewRewardsBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnViewRewardsClick;
                break;
            case "AddTime":
                mAddTimeBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnAddTimeClick;
                break;
            // Each grid gets a prefab loaded from the module with its row component ensured on it,
            // before Refresh sets the grid's contents.
            case "BossKillRankGrid":
                mBossKillRankGrid = widget as ContainerWidget;
                BossHomeRankItem ro = Module.LoadGameObject("RankItem").EnsureComponent<BossHomeRankItem>();
                mBossKillRankGrid.SetPrefab(ro);
                break;
            case "FristRewardGrid":
                mFristRewardGrid = widget as ContainerWidget;
                BossHomeGoodsItemItem GoodsItem = Module.LoadGameObject("RewardGoods").EnsureComponent<BossHomeGoodsItemItem>();
                mFristRewardGrid.SetPrefab(GoodsItem);
                break;
            case "FightTime":
                mFightTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Pre":
                mPreBoss = widget.widgetGo;
                break;
            case "Cur":
                mCurBoss = widget.widgetGo;
                break;
            case "Next":
                mNextBoss = widget.widgetGo;
                break;
            case "MyRank":
                mMyRank = widget.widgetGo.GetComponent<UILabel>();            
                break;
            case "MyTime":
                mMyTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "NoBody":
                mNoBody = widget.widgetGo;
                break;
            case "BossKillRankName":
                mBossKillRankName = widget.widgetGo.GetComponent<UILabel>();            
                break;
            
        }
            
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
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

    public override void OnStart(object param)
    {
        mPanelMsg = param as ProtoActivity.C0580_ActivityHomeBossPanelRespMessage;
        Refresh();
    }

    public override void OnOpenBegin()
    {
        
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // The currency helper is added during widget assembly, but it is only initialised here,
        // after the open has completed.
        mCurrencyHelper.Init();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        // Every preview unit is removed from UIRenderTextureMngr before the list is emptied, so a
        // later open starts with none registered by this panel.
        for (int i = 0; i < mTxChars.Count; i++)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChars[i]);
        }
        mTxChars.Clear();
    }

    public override void OnStop(object param)
    {
        
    }

    private void OnCloseClick(GameObject pObj)
    {
        SelfClose();
    }

    private void OnFightClick(GameObject pObj)
    {
        //请求进入BOSS战
        var msg = new ProtoActivity.C0583_ActivityBossHomeEnterReqMessage();
        // The enter request names the middle boss entry, the one Refresh shows in the current
        // slot. The id passed to GetMessage matches the number in the request class name, as in
        // the other handlers.
        msg.indexId = mPanelMsg.bossHomeItem[1].indexId;
        var reqMsg = GameServerHelper.GetInstance().GetMessage(583);
        reqMsg.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(reqMsg);
        // The panel closes only while curNum is below maxNum. At or above it, the request is still
        // sent and the panel stays open.
        if (mPanelMsg.timesItem.curNum < mPanelMsg.timesItem.maxNum)
        {
            SelfClose();
            return;
        }
        
    }

    private void OnTipsClick(GameObject pObj)
    {
        var msg = new ProtoActivity.C0585_ActivityBossHomeDetailReqMessage();
        var reqMsg = GameServerHelper.GetInstance().GetMessage(585);
        reqMsg.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(reqMsg);
    }

    private void OnViewRewardsClick(GameObject pObj)
    {
        var msg = new ProtoActivity.C0581_ActivityHomeBossRewardReqMessage();
        var reqMsg = GameServerHelper.GetInstance().GetMessage(581);
        reqMsg.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(reqMsg);
    }

    private void OnAddTimeClick(GameObject pObj)
    {
        // Opens the fight-time purchase view with the same message object. RefreshFightTime(pMsg) later writes
        // the bought times back into it.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBossHome.MODULE_ID, XBModuleDefine.DefineBossHome.UI_FIGHT_TIME_BUY, mPanelMsg);
    }

    //更新键BOSS总挑战次数
    public void RefreshFightTime(ProtoActivity.C0582_ActivityBuyTimesRespMessage pMsg)
    {
        // Only timesItem is replaced. The rest of the stored response and the rest of the view
        // stay as they were.
        mPanelMsg.timesItem = pMsg.timesItem;
        RefreshFightTime();
    }

    private void Refresh()
    {
        //首次击杀奖励
        mFristRewardGrid.container.Clear();
        mFristRewardGrid.SetContents(CommonTools.GetItemCell(mPanelMsg.rewardList).ToArray());
        //BOSS击杀排行
        mBossKillRankGrid.container.Clear();
        mBossKillRankGrid.SetContents(mPanelMsg.rankItem.ToArray());
        mMyTime.gameObject.SetActive(true);
        mNoBody.SetActive(false);
        //我的排名
        if (mPanelMsg.meRankItem == null)
        {
            mMyRank.text = ManualLangCommon.GetString(53013);
            mNoBody.SetActive(true);
            mMyTime.gameObject.SetActive(false);
        }
        else
        {
            // A rank index of zero or below is treated as unranked and reuses the same placeholder
            // text.
            if (mPanelMsg.meRankItem.indexId <= 0)
            {
                mMyRank.text = ManualLangCommon.GetString(53013);
            }
            else
            {
                mMyRank.text = mPanelMsg.meRankItem.indexId.ToString();
            }

            // Positive times are formatted by CommonTools.ConvertToHMS9. Zero or a negative time
            // is printed as the raw number, so 0 shows as "0".
            if (mPanelMsg.meRankItem.timeMs > 0)
            {
                mMyTime.text = CommonTools.ConvertToHMS9(mPanelMsg.meRankItem.timeMs);
            }
            else
            {
                mMyTime.text = mPanelMsg.meRankItem.timeMs.ToString();
            }
            
        }
        //击杀时间排行榜
        mBossKillRankName.text = mPanelMsg.bossHomeItem[1].bossName + ManualLangCommon.GetString(30000);
        //总挑战次数
        RefreshFightTime();
        //BOSS列表
        RefreshBossModel(mPanelMsg.bossHomeItem[0], mPreBoss);
        RefreshBossModel(mPanelMsg.bossHomeItem[1], mCurBoss);
        RefreshBossModel(mPanelMsg.bossHomeItem[2], mNextBoss);
    }

    private void RefreshFightTime()
    {
        // Shown as curNum/maxNum, so 2 of 5 gives "2/5".
        mFightTime.text = string.Format("{0}/{1}", mPanelMsg.timesItem.curNum, mPanelMsg.timesItem.maxNum);
    }

    //刷新boss
    private void RefreshBossModel(ProtoActivity.BossHomeItem pBoss, GameObject pBossObj)
    {
        //名字
        Transform name = pBossObj.transform.Find("BossName");
        // BossName and BossTexture are looked up by child name and only filled when found.
        if (name != null)
        {
            name.GetComponent<UILabel>().text = pBoss.bossName;
        }
        //模型
        Transform boss = pBossObj.transform.Find("BossTexture");
        if (boss != null)
        {
            // The preview is built from the boss's bip id and dress items. The unit is enabled and
            // its texture put on the slot's UITexture before the model is posed.
            SpriteProtoData da = SpriteProtoData.Create(pBoss.shapeItem.bipId.ToString(), pBoss.shapeItem.items);
            var unit = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(da);
            unit.Enable();
            boss.GetComponent<UITexture>().mainTexture = unit.texture;
            unit.model.AnimIdle();
            // shapeItem values are divided by 100: y 200 lowers the model by 2 units and scale 150
            // becomes 1.5. z is also reduced by 46.5.
            unit.model.transform.position -= new Vector3(0, pBoss.shapeItem.y / 100f, 46.5f);

            var render = RenderTextureMngr.Instance().Get(unit.Name);
            // The camera rendering this unit is switched to perspective for the boss model.
            render.camera.orthographic = false;
            unit.model.SetModelScale(pBoss.shapeItem.scale / 100f);
            mTxChars.Add(unit);
        }
        Transform level = pBossObj.transform.Find("BossLevel");
        if (level != null)
        {
            // The current boss gets its own label format and has its click handler cleared. For
            // the other slots, the label format and click alert depend on the player's level, and
            // only a strictly lower player level takes the first branch: player 50 against boss 60
            // goes there, 60 against 60 goes to the second. Assigning onClick replaces any earlier
            // handler, so repeated refreshes do not stack handlers.
            if (pBossObj == mCurBoss)//当前
            {
                level.GetComponent<UILabel>().text = string.Format(ManualLangCommon.GetString(1001135), pBoss.bossLevel);
                UIEventListener.Get(boss.gameObject).onClick = null;
            }
            else
            {
                if (RoleCharacter.GetInstance().RolePlayer.Level < pBoss.bossLevel)
                {
                    level.GetComponent<UILabel>().text = string.Format(ManualLangCommon.GetString(1001136), pBoss.bossLevel);
                    UIEventListener.Get(boss.gameObject).onClick = OnBossClickBig;
                }
                else
                {
                    level.GetComponent<UILabel>().text = string.Format(ManualLangCommon.GetString(1001137), pBoss.bossLevel);
                    UIEventListener.Get(boss.gameObject).onClick = OnBossClickSmall;
                }
            }
        }
    }

    //BOSS小于玩家等级点击函数
    private void OnBossClickSmall(GameObject pObj)
    {
        AlertHelper.Text(ManualLangCommon.GetString(30001), 3f);
    }

    //BOSS大于玩家等级点击函数
    private void OnBossClickBig(GameObject pObj)
    {
        AlertHelper.Text(ManualLangCommon.GetString(30002), 3f);
    }
}
