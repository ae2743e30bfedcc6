/*
 * Builds the full-screen main panel of the event from a panel response: three podium slots with
 * name, score, title and a rotatable 3D model, a countdown of the remaining schedule time, the
 * remaining reward count, a match waiting timer and two reward lists. OnPostWidgetAssemble stores
 * the widgets in the private fields, and ManualAssembleUI gives the two reward containers their
 * item prefabs. OnStart then rebuilds the slots, fills the labels and starts the timers. Button
 * handlers send requests to the server, and TombKing2Module later passes results back through
 * MatchResp, CancelMatch or UpdatePlayDes. Two timers share the panel: mTimer2 counts the schedule
 * time down and mTimer counts the waiting time up.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Albenor;
using ProtoCommon;
using ProtoGoods;
using ProtoMap;
using ProtoMelee;
using Albenor.Commons.Network;
using ProtoGoodsCommon;
using ProtoApply;

/// <summary>
/// Holds the widgets of one podium slot plus the preview model and effect it owns; Release frees
/// the owned parts so the slot can be refilled.
/// </summary>
public class TombPlayerInfo
{
    public GameObject blackObj;
    public UILabel playerNameLbl;
    public UILabel playerRankLbl;
    public UILabel titleLbl;
    public UIIcon titleIcon;

    /// <summary>
    /// Created on the first Load3DCharacter call and reused after that; null means no preview unit
    /// exists for this slot.
    /// </summary>
    private UIRenderPreviewModel txChar = null;
    public UI3DCharacterRotate characterRotate;
    public UITexture modelTexture;
    
    public ParticleEffectProxy mEffect;

    /// <summary>
    /// Maps each outward item id through RoleViewReplace, then either creates the render-texture
    /// preview or swaps the body parts of the existing one, and finally points the rotate control
    /// at the model. The ids are overwritten on the list's own elements, so the caller's items
    /// change too.
    /// </summary>
    public void Load3DCharacter(int bipresid, List<RoleOutwardItem> item)
    {
        //目前平台包只有OutWardID可以替换
        for (int i = 0; i < item.Count; ++i)
        {
            item[i].id = RoleViewReplace.GetInstance().GetReplaceRoleViewID(item[i].id);
        }

        SpriteProtoData spriteProtoData = SpriteProtoData.Create(bipresid.ToString(), item);
        if (txChar == null)
        {
            // Creates the preview unit and binds its texture to the slot's UITexture; this runs
            // again only after Release has set txChar back to null.
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteProtoData);
            txChar.Enable();
            modelTexture.mainTexture = txChar.texture;
            RenderTextureUnit node = RenderTextureMngr.Instance().Get(txChar.Name);
            // The 0.2 downward shift is applied only when the model is created, so later
            // ChangeView calls do not move it further.
            txChar.model.transform.position -= Vector3.up*0.2f;
        }
        else
        {
            //更新数据
            txChar.ChangeView(spriteProtoData.bipResName, spriteProtoData.bodypartDic);
        }
        // Set on both paths so dragging always rotates the current model.
        characterRotate.target= txChar.model.transform;
    }

    /// <summary>
    /// Returns the preview unit to UIRenderTextureMngr and ends the effect; nulling both makes a
    /// second call a no-op and lets the next Load3DCharacter create a fresh preview.
    /// </summary>
    public void Release()
    {
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }

        if (mEffect != null)
        {
            mEffect.Stop();
            mEffect.Terminate();
            mEffect = null;
        }
    }
}

public class TombKing2MainUI : ASteinUIBase
{
    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.NormalAnim;
        }
    }
    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }
    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }
    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    private GameObject mMidContentObj;
    private UILabel mTipsLbl;
    /// <summary>
    /// Maps slot index 0, 1, 2 and so on to the slot widgets; the dictionary is created when
    /// "MidObj" is assembled and refilled by SetStatueInfo.
    /// </summary>
    private Dictionary<int,TombPlayerInfo> tombPlayerInfoList;
    private ContainerWidget mSingleRewardCon;
    private ContainerWidget mTotalRankCon;
    private UILabel mTimePlusLbl;
    private UILabel mRewardPlusLbl;
    private C0280_MeleePanelRespMessage resp;
    private UILabel mMatchTimeLbl;
    private UILabel mMatchBtnLbl;
    /// <summary>
    /// mTimer counts the waiting time up and mTimer2 counts the schedule time down; each is created
    /// on first need, reused by later OnStart or MatchResp calls and only stopped on close or
    /// cancel.
    /// </summary>
    private SteinTimer mTimer = null;
    private SteinTimer mTimer2 = null;
    /// <summary>
    /// 0 means not queued, so the match button sends an apply; 1 means queued, so it sends a
    /// cancel.
    /// </summary>
    private int matchState = 0;
    /// <summary>
    /// Seconds spent waiting for a match, raised by one on each mTimer tick.
    /// </summary>
    private int matchTime = 0;
    /// <summary>
    /// Seconds left in the schedule, lowered by one on each mTimer2 tick.
    /// </summary>
    private int plusTime = 0;
    private static Dictionary<string, int> bns;
    /// <summary>
    /// A null param leaves the panel unchanged. SetStatueInfo must run before the loop because it
    /// rebuilds the slot objects the loop reads.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            return;
        }
        resp = param as C0280_MeleePanelRespMessage;

        SetStatueInfo();

        // Always covers three slots; a slot past the end of resp.items is blanked and shows its
        // black cover, e.g. with two items slot 2 is blanked.
        for(int i = 0; i < 3; i++)
        {
            TombPlayerInfo info = tombPlayerInfoList[i];
            info.Release();
            if (resp.items.Count <= i)
            {
                info.blackObj.SetActive(true);
                info.playerNameLbl.text = string.Empty;
                info.playerRankLbl.text = string.Empty;
                info.titleIcon.IconID = 0;
                info.titleLbl.text = string.Empty;
            }
            else
            {
                info.blackObj.SetActive(false);
                info.playerNameLbl.text = resp.items[i].roleName;
                info.playerRankLbl.text = string.Format(ManualLangCommon.GetString(1000607), resp.items[i].score.ToString());
                //称号
                if (resp.items[i].titleItem != null)
                {
                    info.titleIcon.mMakePerfect = true;
                    // backImageId arrives as text and is parsed to the numeric icon id; int.Parse
                    // throws on text that is not a number.
                    info.titleIcon.IconID = int.Parse(resp.items[i].titleItem.backImageId);
                    info.titleLbl.text = resp.items[i].titleItem.titleName;
                    // Title colours come as hex text parsed from offset 0 into the gradient top,
                    // gradient bottom and outline colours.
                    info.titleLbl.gradientTop = NGUIText.ParseColor24(resp.items[i].titleItem.titleColor, 0);
                    info.titleLbl.gradientBottom = NGUIText.ParseColor24(resp.items[i].titleItem.gradualColor, 0);
                    info.titleLbl.effectColor = NGUIText.ParseColor24(resp.items[i].titleItem.strokeColor, 0);
                    info.titleLbl.effectStyle = UILabel.Effect.Outline8;
                    info.titleLbl.fontSize = resp.items[i].titleItem.fontSize;
                }
                else
                {
                    info.titleIcon.IconID = 0;
                    info.titleLbl.text = string.Empty;
                }
                // Loads or updates the slot's 3D preview from the player's body id and outward
                // items.
                info.Load3DCharacter(resp.items[i].shapeItem.bipId, resp.items[i].shapeItem.items);
            }
        }

        //赛程剩余时间
        if (resp.remainTime > 0)
        {
            // The server value seeds the countdown, e.g. remainTime 3600 becomes 3599 after the
            // first tick.
            plusTime = resp.remainTime;
            mTimePlusLbl.text = ManualLangCommon.GetString(1000511) + CommonTools.ConvertToHMS(resp.remainTime);
            if (mTimer2 == null)
            {
                mTimer2 = SteinTimer.GenerateInfinitIntervalTimer();
                mTimer2.OnSteinTimerEvent += HandleOnSteinTimerEvent2;
            }
            // The interval timer is started with an interval argument of 1, and
            // HandleOnSteinTimerEvent2 counts each tick as one second.
            mTimer2.StartTimer(0, 1);

        }
        else
        {
            // With no time left the label shows fixed text 890 in place of a countdown, and the
            // timer is not restarted here.
            mTimePlusLbl.text = ManualLangCommon.GetString(1000511) + ManualLangCommon.GetString(890);
        }
        //奖励次数
        mRewardPlusLbl.text = ManualLangCommon.GetString(1000517) + string.Format("{0}/{1}", resp.maxRewardCount - resp.curRewardCount, resp.maxRewardCount);

        //匹配时间
        matchTime = resp.matchTime;
        // A positive matchTime means the player is already queued, so counting resumes from the
        // server value, e.g. 45 shows 46 after one tick.
        if (resp.matchTime <= 0)//未计时
        {
            matchState = 0;
            mMatchTimeLbl.text = string.Empty;
            mMatchBtnLbl.text = ManualLangCommon.GetString(84000);
        }
        else
        {
            matchState = 1;
            mMatchTimeLbl.text = string.Format("{0} {1}", ManualLangCommon.GetString(84002), CommonTools.ConvertToHMS(matchTime));
            mMatchBtnLbl.text = ManualLangCommon.GetString(84001);
            if (mTimer == null)
            {
                mTimer = SteinTimer.GenerateInfinitIntervalTimer();
                mTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
            }
            mTimer.StartTimer(0, 1);
        }
        //当前获取奖励
        mSingleRewardCon.container.Clear();
        // GetItemCell turns the single goods item into cells for the container's goods prefab.
        mSingleRewardCon.SetContents(CommonTools.GetItemCell(resp.goodsItem).ToArray());
        mSingleRewardCon.container.Reposition();
        //总排行奖励
        mTotalRankCon.container.Clear();
        // Total rank rewards are passed as raw items; each TombKing2TotalRewardItem row converts
        // its own item and labels it with its position.
        mTotalRankCon.SetContents(resp.totalGoodsItems.ToArray());
        mTotalRankCon.container.Reposition();
    }

    /// <summary>
    /// Lowers plusTime by one on each tick and shows the closing text on completion. When the label
    /// is null the timer is stopped and nothing is written.
    /// </summary>
    void HandleOnSteinTimerEvent2(SteinTimerEvent eventType, float[] paramArray)
    {
        if (mTimePlusLbl == null)
        {
            mTimer2.StopTimer();
            return;
        }
        switch (eventType)
        {
            case SteinTimerEvent.OnTick:
                plusTime--;
                mTimePlusLbl.text = ManualLangCommon.GetString(1000511) + CommonTools.ConvertToHMS(plusTime);
                break;
            case SteinTimerEvent.OnCompleted:
                mTimer2.StopTimer();
                mTimePlusLbl.text = ManualLangCommon.GetString(1000511) + ManualLangCommon.GetString(890);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Raises matchTime by one on each tick; other events are ignored, so this timer only stops
    /// through StopTimer calls.
    /// </summary>
    void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (mMatchTimeLbl == null)
        {
            mTimer.StopTimer();
            return;
        }
        switch (eventType)
        {
            case SteinTimerEvent.OnTick:
                matchTime++;
                mMatchTimeLbl.text = string.Format("{0} {1}",ManualLangCommon.GetString(84002),CommonTools.ConvertToHMS(matchTime));
                break;
            default:
                break;
        }
    }
    public override void OnOpenBegin()
    {
        //Do nothing
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }
    /// <summary>
    /// Stops both timers on close so they do not tick into a closed panel; the timer objects are
    /// kept and restarted by the next OnStart or MatchResp.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (mTimer != null)
        {
            mTimer.StopTimer();
        }

        if (mTimer2 != null)
        {
            mTimer2.StopTimer();
        }
    }
    public override void OnStop(object param = null)
    {
        //Do nothing
    }

    /// <summary>
    /// Sets the item prefab of each reward container: goods cells for the single reward and rank
    /// rows for the total reward. mSingleRewardCon and mTotalRankCon must already be set.
    /// </summary>
    protected override void ManualAssembleUI() 
    {
        base.ManualAssembleUI();
        TombKing2GoodsItem tombItem = SteinGeneralUtils.EnsureComponent<TombKing2GoodsItem>(Module.LoadGameObject("TombKing2GoodsItem"));
        mSingleRewardCon.SetPrefab(tombItem);
        TombKing2TotalRewardItem tombTotalRewardItem = SteinGeneralUtils.EnsureComponent<TombKing2TotalRewardItem>(Module.LoadGameObject("TombKing2TotalRewardItem"));
        mTotalRankCon.SetPrefab(tombTotalRewardItem);
    }

    /// <summary>
    /// Stores widgets by their GameObject name; names not listed are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "MidObj":
                mMidContentObj = widget.widgetGo;
                // The slot dictionary is created here, so SetStatueInfo can fill it only after
                // "MidObj" has been assembled.
                tombPlayerInfoList = new Dictionary<int, TombPlayerInfo>(new IntEqualityComparer());
                break;
            case "tipsLabel":
                mTipsLbl = (widget as SUILableWidget).lable;
                break;
            case "SingleRewardContain":
                mSingleRewardCon = widget as ContainerWidget;
                break;
            case "TotalRankRewardContain":
                mTotalRankCon = widget as ContainerWidget;
                break;
            case "timeLbl":
                mTimePlusLbl = (widget as SUILableWidget).lable;
                break;
            case "rewardTimeLbl":
                mRewardPlusLbl = (widget as SUILableWidget).lable;
                break;
            case "matchTimeLbl":
                mMatchTimeLbl = (widget as SUILableWidget).lable;
                break;
            case "matchLabel":
                mMatchBtnLbl = (widget as SUILableWidget).lable;
                break;
        }
    }

    /// <summary>
    /// Releases and drops the old slots, then builds one TombPlayerInfo per child of the middle
    /// object. Children are found by their index used as name, "0", "1" and so on, and each slot
    /// gets a UI3DCharacterRotate component added.
    /// </summary>
    private void SetStatueInfo()
    {
        if (tombPlayerInfoList != null)
        {
            foreach (TombPlayerInfo old in tombPlayerInfoList.Values) old.Release();
            tombPlayerInfoList.Clear();
        }
        for (int i = 0; i < mMidContentObj.transform.childCount; i++)
        {
            Transform obj = mMidContentObj.transform.Find(i.ToString());
            TombPlayerInfo info = new TombPlayerInfo();
            info.blackObj = obj.Find("black").gameObject;
            info.playerNameLbl = obj.Find("playNameLbl").GetComponent<UILabel>();
            info.playerRankLbl = obj.Find("playRankLbl").GetComponent<UILabel>();
            info.modelTexture = obj.Find("playerModel/model_texture").GetComponent<UITexture>();
            info.characterRotate = obj.Find("playerModel/character_rotate").gameObject.AddComponent<UI3DCharacterRotate>();
            info.titleIcon = obj.Find("TitleDisplay/TitleBg").gameObject.GetComponent<UIIcon>();
            info.titleLbl = obj.Find("TitleDisplay/TitleName").gameObject.GetComponent<UILabel>();
            tombPlayerInfoList.Add(i, info);
        }
    }

    /// <summary>
    /// Releases the previews of the first three slots before closing.
    /// </summary>
    public void OnCloseClick()
    {
        for (int i = 0; i < 3; i++)
        {
            tombPlayerInfoList[i].Release();
        }
        SelfClose();
    }

    /// <summary>
    /// Sends an empty C0282_MeleeDescReqMessage under message id 282.
    /// </summary>
    public void OnTipsClick()
    {
        C0282_MeleeDescReqMessage tips = new C0282_MeleeDescReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(282);
        notification.SetData(tips);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnCloseTipsClick()
    {
        mTipsLbl.gameObject.SetActive(false);
    }

    /// <summary>
    /// Sends an empty request under id 281; TombKing2SingleRankUI takes a
    /// C0281_MeleeRewardPanelRespMessage as its start parameter.
    /// </summary>
    public void OnLookBtnClick()
    {
        C0281_MeleeRewardPanelReqMessage tips = new C0281_MeleeRewardPanelReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(281);
        notification.SetData(tips);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
    /// <summary>
    /// One button applies or cancels depending on matchState; the panel's own state changes only
    /// when MatchResp or CancelMatch is called, not here.
    /// </summary>
    public void OnMatchClick()
    {
        if (matchState == 0)
        {
            C0140_ApplyReqMessage req = new C0140_ApplyReqMessage();
            req.type = 6;//盗墓竞技
            Notification notification = GameServerHelper.GetInstance().GetMessage(140);
            notification.SetData(req);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
        else
        {
            C0141_ApplyCancelReqMessage req = new C0141_ApplyCancelReqMessage();
            req.type = 6;//盗墓竞技
            Notification notification = GameServerHelper.GetInstance().GetMessage(141);
            notification.SetData(req);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
    }

    /// <summary>
    /// Called by the module with the apply result: resets the waiting time to 0, switches the
    /// button to its cancel text and restarts mTimer so it counts up from zero.
    /// </summary>
    public void MatchResp(object param)
    {
        C0283_MeleeApplyRespMessage resp = param as C0283_MeleeApplyRespMessage;
        matchTime = 0;
        matchState = 1;
        mMatchTimeLbl.text = string.Format("{0} {1}", ManualLangCommon.GetString(84002), CommonTools.ConvertToHMS(matchTime));
        mMatchBtnLbl.text = ManualLangCommon.GetString(84001);
        if (mTimer == null)
        {
            mTimer = SteinTimer.GenerateInfinitIntervalTimer();
            mTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
        }
        mTimer.StartTimer(0, 1);
    }
    /// <summary>
    /// Returns to the idle state: clears the waiting label, restores the apply text and stops
    /// mTimer; matchTime keeps its value until the next MatchResp or OnStart resets it.
    /// </summary>
    public void CancelMatch(object param)
    {
        matchState = 0;
        mMatchTimeLbl.text = string.Empty;
        mMatchBtnLbl.text = ManualLangCommon.GetString(84000);
        if (mTimer != null)
        {
            mTimer.StopTimer();
        }
    }
    /// <summary>
    /// Prefixes the text with CommonTools.General; it does not make the label visible, while
    /// OnCloseTipsClick hides it.
    /// </summary>
    public void UpdatePlayDes(string tipsDes)
    {
        mTipsLbl.text = CommonTools.General + tipsDes;
    }
}
