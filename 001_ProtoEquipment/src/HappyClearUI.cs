/*
 * Drives the match-three event panel: it fills monster tips, player heads and function buttons
 * from the enter message passed to OnStart, then keeps them current from server notifications and
 * per-frame polling. MatchNotify, ScoreNotify, CDNotify and ShowCountDown are the public entry
 * points that change state; Update refreshes the activity timer, function cooldowns and head buffs
 * every fifth frame. Head slots in mHeadInfos and function slots in mFuncInfos are matched by
 * index to mEnterMsg.roleScoreItem and mEnterMsg.functionItem. The event handlers hooked in
 * OnOpenBegin and removed in OnCloseComplete read mEnterMsg, which OnStart sets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 消消乐
/// </summary>
public class HappyClearUI : ASteinUIBase
{
    #region 控件
    UILabel mCurMonsterName;
    UILabel mCurScore;
    UILabel mAddScore;
    GameObject mNoMonster;
    GameObject mMonsters;
    /// <summary>
    /// Every UITexture under the "Monsters" widget; MatchNotify shows the first N of them and
    /// Load3DCharacter gives them all the same render texture.
    /// </summary>
    List<UITexture> mMonsterTextures = new List<UITexture>();
    UILabel mCountDownLabel;
    GameObject mCountDownObj;
    UILabel mNextWavNumLabel;
    GameObject mEffectObj;
    UILabel mTip;
    GameObject mHeadContainer;
    /// <summary>
    /// Head slots in child order under HeadContainer; slot i displays mEnterMsg.roleScoreItem[i].
    /// </summary>
    List<HappClearHeadInfo> mHeadInfos = new List<HappClearHeadInfo>();
    GameObject mFunctionContainer;
    GameObject mPigChange;
    GameObject mSpeedChange;
    /// <summary>
    /// Function button slots in child order under FunctionContainer; slot i displays
    /// mEnterMsg.functionItem[i].
    /// </summary>
    List<HappClearFuncInfo> mFuncInfos = new List<HappClearFuncInfo>();
    UILabel mLeftTime;
    float mLeftTimeStartTick;
    /// <summary>
    /// Keyed by functionId; an entry means that function is cooling down, and its value holds the
    /// start tick. Clicks on a function with an entry are ignored, and Update removes the entry
    /// once the cooldown has elapsed.
    /// </summary>
    Dictionary<int, HappClearFuncInfo> mFunctionTimerDic = new Dictionary<int, HappClearFuncInfo>();
    /// <summary>
    /// Local positions for the first three function buttons when mSkillShowTypePC is false;
    /// Func_Pos_Root10 is used when it is true.
    /// </summary>
    Vector3[] Func_Pos_Root4 = new Vector3[] { new Vector3(-45f, 66f, 0f), new Vector3(26, 139, 0f), new Vector3(133f, 153f, 0f) };
    Vector3[] Func_Pos_Root10 = new Vector3[] { new Vector3(62f, 41f, 0f), new Vector3(-23, 41, 0f), new Vector3(-108, 41, 0) };
    #endregion

    ProtoMatchThree.C1792_MatchThreeEnterNotifyMessage mEnterMsg;
    int mSelectRoleID; //选择玩家ID

    //控制不同控件刷新频率
    int mUpdateTime = 0;
    /// <summary>
    /// Holds ids that Update removes after it finishes enumerating mFunctionTimerDic, because
    /// removing from a Dictionary while enumerating its Keys throws.
    /// </summary>
    List<int> mRemoveFunctionCDList = new List<int>();
    /// <summary>
    /// 3D有关人物
    /// </summary>
    UIRenderPreviewModel mTxChar;

    //倒计时
    private SteinTimer mInstanceTimer;

    #region 重载
    /// <summary>
    /// Called once per assembled widget; the widget's GameObject name picks which field it fills,
    /// and unknown names are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            #region 怪物图
            case "Monsters":
                mMonsters = widget.widgetGo;
                // GetComponentsInChildren also returns a UITexture on the widget root itself, so
                // that texture would count as the first monster slot.
                UITexture[] texs = widget.widgetGo.GetComponentsInChildren<UITexture>();
                mMonsterTextures.Clear();
                mMonsterTextures.AddRange(texs);
                break;
            case "NoMonster":
                mNoMonster = widget.widgetGo;
                break;
            case "Help":
                UIEventListener.Get(widget.widgetGo).onClick = OnHelpClick;
                break;
            case "curMonster":
                mCurMonsterName = widget.widgetGo.GetComponent<UILabel>();
                mCurMonsterName.gameObject.SetActive(false);
                break;
            case "curScore":
                mCurScore = widget.widgetGo.GetComponent<UILabel>();
                mCurScore.text = string.Format(ManualLangCommon.GetString(1000607), 0);
                break;
            case "Wave":
                mNextWavNumLabel = widget.widgetGo.GetComponent<UILabel>();
                mNextWavNumLabel.gameObject.SetActive(false);
                break;
            case "left_time":
                mCountDownObj = widget.widgetGo;
                break;
            case "left_time_label":
                mCountDownLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Effect":
                mEffectObj = widget.widgetGo;
                // The effect is started and then its object is hidden, so it only shows when
                // PlayEffect turns the object off and on again.
                ParticleEffectProxy proxy = new ParticleEffectProxy(mEffectObj);
                proxy.SetAttachToPanel(true);
                proxy.SetScale(1f);
                {
                    int id = 23384;
                    proxy.Play(id.ToString(), false);
                }
                mEffectObj.SetActive(false);
                break;
            #endregion
            #region 头像
            case "HeadContainer":
                mHeadContainer = widget.widgetGo;
                mHeadInfos.Clear();
                // Each child needs Bg, Name, Score, Me, Career, Rank, RankLbl and Buffs children;
                // if one is missing, Find returns null and the chained call throws.
                foreach (Transform child in mHeadContainer.transform)
                {
                    HappClearHeadInfo info = new HappClearHeadInfo();
                    info.mHead = child.gameObject;
                    info.mBg = child.Find("Bg").gameObject;
                    info.mName = child.Find("Name").GetComponent<UILabel>();
                    info.mScore = child.Find("Score").GetComponent<UILabel>();
                    info.mMe = child.Find("Me").gameObject;
                    info.mCarea = child.Find("Career").GetComponent<UIIcon>();
                    info.mRank = child.Find("Rank").GetComponent<UISprite>();
                    info.mRankLbl = child.Find("RankLbl").GetComponent<UILabel>();
                    info.mBuffs = child.Find("Buffs").gameObject;
                    // Each child under Buffs is one buff icon slot with a "time" label;
                    // mBuffIcon[j] and mBuffTime[j] refer to the same slot.
                    foreach (Transform child1 in info.mBuffs.transform)
                    {
                        info.mBuffIcon.Add(child1.GetComponent<UIIcon>());
                        info.mBuffTime.Add(child1.Find("time").GetComponent<UILabel>());
                        UIEventListener.Get(child1.gameObject).onClick = OnBuffClick;
                    }
                    mHeadInfos.Add(info);
                }
                break;
            #endregion
            #region 功能区
            case "FunctionContainer":
                mFunctionContainer = widget.widgetGo;
                mFuncInfos.Clear();
                foreach (Transform child in mFunctionContainer.transform)
                {
                    HappClearFuncInfo info = new HappClearFuncInfo();
                    info.mIcon = child.GetComponent<UISprite>();
                    info.mCD = child.Find("cd").GetComponent<UISprite>();
                    info.mTime = child.Find("time").GetComponent<UILabel>();
                    // The cooldown overlay starts empty and the time label blank until a cooldown
                    // is registered.
                    info.mCD.fillAmount = 0f;
                    info.mTime.text = string.Empty;
                    mFuncInfos.Add(info);
                }
                break;
            #endregion
            #region 特效
            case "Pig":
                mPigChange = widget.widgetGo;
                break;
            case "Speed":
                mSpeedChange = widget.widgetGo;
                break;
            #endregion
            #region 积分提示
            case "info":
                mTip = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "leftTime":
                mLeftTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "AddScore":
                mAddScore = widget.widgetGo.GetComponent<UILabel>();
                break;
            #endregion
            default:
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer
    {
        get { return "under_main"; }
    }

    /// <summary>
    /// 界面显示图层节点
    /// </summary>
    public override string Displayer
    {
        get { return "Main"; }
    }

    /// <summary>
    /// 界面初次显示执行函数（界面延迟显示）
    /// </summary>
    /// <param name="param">打开界面参数</param>
    public override void OnStart(object param)
    {
        // The as-cast gives null for any other parameter type, and every later access to mEnterMsg
        // would then throw.
        mEnterMsg = param as ProtoMatchThree.C1792_MatchThreeEnterNotifyMessage;
        mSelectRoleID = 0;
        mUpdateTime = 0;

        string strTip = string.Empty;
        // Builds one tip line per monster in the form name x3=score, joined by newlines.
        foreach (ProtoMatchThree.MatchThreeMonsterItem monsterItem in mEnterMsg.scoreItem)
        {
            strTip += string.Format("{0}x3={1}\n", monsterItem.monsterName, monsterItem.score);
        }
        mTip.text = strTip;
        //根据积分排序
        SortPlayerRank();

        //放在自己的第一位
        mEnterMsg.roleScoreItem.Sort((ProtoMatchThree.MatchThreeRoleScoreItem a, ProtoMatchThree.MatchThreeRoleScoreItem b) =>
        {
            // Moves the local player's item ahead of the others; all other pairs compare equal.
            if (a.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
                return -1;
            else if (b.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
                return 1;
            else
                return 0;
        });

        //头像,占位1+3
        int i = 0;
        foreach (HappClearHeadInfo head in mHeadInfos)
        {
            if (i < mEnterMsg.roleScoreItem.Count)
            {
                head.mHead.SetActive(true);

                //响应大头像事件,如果是自己则不响应
                head.mBg.GetComponent<BoxCollider>().enabled = !RoleCharacter.GetInstance().RolePlayer.RoleId.Equals(mEnterMsg.roleScoreItem[i].roleId.ToString());

                //响应点击
                head.mBg.GetComponent<UIToggle>().Set(false);
                // The loop index is copied so that each click handler keeps its own slot rather
                // than the final value of i.
                int seletIndex = i;
                UIEventListener.Get(head.mBg).onClick = (GameObject o) =>
                {
                    // If the player's character is found, it becomes the selected role and the
                    // current target. Otherwise the previously selected head's toggle is checked
                    // again.
                    var actor = XBCharacterManager.GetInstance().FindCharacter(XBActorType.Player, mEnterMsg.roleScoreItem[seletIndex].roleId.ToString());
                    if (actor != null)
                    {
                        mSelectRoleID = mEnterMsg.roleScoreItem[seletIndex].roleId;
                        RoleCharacter.GetInstance().SetTarget(actor);
                    }
                    else if (mSelectRoleID != 0)
                    {
                        int findInfosInex = mEnterMsg.roleScoreItem.FindIndex(k => k.roleId == mSelectRoleID);
                        if (findInfosInex >= 0 && findInfosInex < mHeadInfos.Count)
                        {
                            mHeadInfos[findInfosInex].mBg.GetComponent<UIToggle>().Set(true);
                        }
                    }
                };

                //头像
                head.mName.text = mEnterMsg.roleScoreItem[i].name.GetEllipticalText(UILabelExpand.FixedWidthTab.eEllipticalMode.END_OF_LINE);
                head.mScore.text = mEnterMsg.roleScoreItem[i].score.ToString();
                head.mMe.SetActive(RoleCharacter.GetInstance().RolePlayer.RoleId.Equals(mEnterMsg.roleScoreItem[i].roleId.ToString()));

                head.mCarea.gameObject.SetActive(true);
                CommonTools.SetCareerHead(head.mCarea, mEnterMsg.roleScoreItem[i].career, mEnterMsg.roleScoreItem[i].headIcon);

                // Ranks 1 to 3 get their own sprite with an empty label. Any higher rank uses the
                // sprite with suffix 4 and shows the number in the label, so rank 5 gives sprite
                // "yb_pm4" with text "5".
                if (mEnterMsg.roleScoreItem[i].rank <= 3)
                {
                    head.mRank.gameObject.SetActive(true);
                    head.mRank.spriteName = "yb_pm" + mEnterMsg.roleScoreItem[i].rank;
                    head.mRankLbl.text = string.Empty;
                }
                else
                {
                    head.mRankLbl.text = mEnterMsg.roleScoreItem[i].rank.ToString();
                    head.mRank.spriteName = "yb_pm" + 4;
                }
            }
            else
            {
                head.mHead.gameObject.SetActive(false);
            }
            i++;
        }
        //功能区图标
        i = 0;
        foreach (HappClearFuncInfo func in mFuncInfos)
        {
            if (i < mEnterMsg.functionItem.Count)
            {
                // A function that arrives with cdTime above 0 starts its cooldown from the moment
                // the panel opens.
                if (mEnterMsg.functionItem[i].cdTime > 0)
                {
                    func.mCDTimeFromBegin = Time.realtimeSinceStartup;
                    mFunctionTimerDic[mEnterMsg.functionItem[i].functionId] = func;
                }
                func.mIcon.gameObject.SetActive(true);
                func.mIcon.spriteName = mEnterMsg.functionItem[i].functionIcon;
                int functionID = mEnterMsg.functionItem[i].functionId;
                UIEventListener.Get(func.mIcon.gameObject).onClick = (GameObject o) =>
                {
                    // A function request needs a selected target role; without one an alert shows
                    // for 3 seconds and nothing is sent.
                    if (mSelectRoleID <= 0)
                    {
                        AlertHelper.Text(ManualLangCommon.GetString(99129), 3.0f);
                        return;
                    }
                    // Clicks are dropped while the function is still cooling down.
                    if (mFunctionTimerDic.ContainsKey(functionID))
                    {
                        return;
                    }
                    ProtoMatchThree.C1794_MatchThreeFunctionReqMessage req = new ProtoMatchThree.C1794_MatchThreeFunctionReqMessage();
                    req.functionId = functionID;
                    req.targetId = mSelectRoleID;
                    Albenor.Commons.Network.Notification notify = GameServerHelper.GetInstance().GetMessage(1794);
                    notify.SetData<ProtoMatchThree.C1794_MatchThreeFunctionReqMessage>(req);
                    GameServerHelper.GetInstance().SendMessage(notify);
                };
            }
            else
            {
                func.mIcon.gameObject.SetActive(false);
            }
            i++;
        }
        // Places the function buttons once here; OnSkillShowType calls this again when it fires.
        SetFunctionPos();//功能按钮位置

        //活动倒计时
        mLeftTimeStartTick = Time.realtimeSinceStartup;

        ShowLeftTime();
    }

    /// <summary>
    /// 玩家目标改变
    /// </summary>
    void ActorTargetChangeEvt(XBActorCharacter actor)
    {
        // If the new target is null, has no model, or is not a player, the old selection's head
        // toggle is cleared and the selection is reset to 0. Nothing happens if there was no
        // selection.
        if ((actor == null || actor.ActorModel == null || !(actor is XBPlayerCharacter)) && mSelectRoleID != 0)
        {
            int findInfosInex = mEnterMsg.roleScoreItem.FindIndex(k => k.roleId == mSelectRoleID);
            if (findInfosInex >= 0 && findInfosInex < mHeadInfos.Count)
            {
                mHeadInfos[findInfosInex].mBg.GetComponent<UIToggle>().Set(false);
            }
            mSelectRoleID = 0;
        }
        else if (actor != null && actor is XBPlayerCharacter && actor.ActorModel != null && !actor.ActorModel.RoleId.Equals(mSelectRoleID.ToString()))
        {
            int findInfosInex = mEnterMsg.roleScoreItem.FindIndex(k => k.roleId.ToString().Equals(actor.ActorModel.RoleId));
            if (findInfosInex >= 0 && findInfosInex < mHeadInfos.Count)
            {
                mHeadInfos[findInfosInex].mBg.GetComponent<UIToggle>().Set(true);
            }
            mSelectRoleID = int.Parse(actor.ActorModel.RoleId);
        }
    }
    /// <summary>
    /// Remaining activity time is activityOverTime minus the seconds elapsed since OnStart, rounded
    /// up. For example, 120 minus 30.4 gives 89.6, which shows as 90 seconds formatted by
    /// ConvertToHMS. A negative value blanks the label.
    /// </summary>
    void ShowLeftTime()
    {
        float ticker = mEnterMsg.activityOverTime - (Time.realtimeSinceStartup - mLeftTimeStartTick);
        if (ticker >= 0f)
        {
            mLeftTime.text = string.Format(ManualLangCommon.GetString(240022), CommonTools.ConvertToHMS(Mathf.CeilToInt(ticker)));
        }
        else
        {
            mLeftTime.text = string.Empty;
        }
    }

    /// <summary>
    /// 积分排行，分数相同按照自增长数字
    /// </summary>
    void SortPlayerRank()
    {
        // Sorts a copy by score from high to low and numbers it from 1. The copy holds the same
        // item objects, so rank is written onto the items in mEnterMsg.roleScoreItem, but that
        // list keeps its own order and head slots stay matched to it.
        List<ProtoMatchThree.MatchThreeRoleScoreItem> copyList = new List<ProtoMatchThree.MatchThreeRoleScoreItem>();
        copyList.AddRange(mEnterMsg.roleScoreItem.ToArray());
        copyList.Sort((a, b) => { return b.score.CompareTo(a.score); });
        int i = 1;
        foreach (ProtoMatchThree.MatchThreeRoleScoreItem item in copyList)
        {
            item.rank = i++;
        }
    }

    #region 通知
    /// <summary>
    /// 怪物开始消
    /// </summary>
    public void MatchNotify(ProtoMatchThree.C1736_MatchThreeNotifyMessage pMsg)
    {
        ProtoMatchThree.C1736_MatchThreeNotifyMessage _pMsg = pMsg;
        // The monster info can be missing; then the model and the monster name labels are left
        // unchanged.
        ProtoMatchThree.MatchThreeMonsterItem monsterItem = mEnterMsg.scoreItem.Find(o => o.monsterId == pMsg.monsterId);//怪物信息
        if (monsterItem != null)
        {
            Load3DCharacter(monsterItem.shapeItem);
        }
        int i = 0;
        foreach (UITexture tex in mMonsterTextures)
        {
            // times is how many monster slots are filled: 0 shows NoMonster, and 2 shows the first
            // two textures.
            tex.gameObject.SetActive((i < _pMsg.times));
            if (monsterItem != null)
            {
                tex.GetComponentInChildren<UILabel>(true).text = monsterItem.monsterName;
            }
            ++i;
        }
        mNoMonster.SetActive(_pMsg.times == 0);
        mMonsters.SetActive((_pMsg.times > 0));

        mCurScore.text = string.Format(ManualLangCommon.GetString(1000607), _pMsg.score);
        // Cancels any pending PlayEffect, so a clear started earlier can't hide monsters from this
        // newer notify; the by-name form requires the coroutine to have been started by name.
        StopCoroutine("PlayEffect");
        // Three matching monsters trigger the clear effect, and PlayEffect then resets the display
        // to empty.
        if (_pMsg.times == 3)
        {//播放个特效就ok
            StartCoroutine("PlayEffect");
        }
    }
    /// <summary>
    /// 玩家积分改变
    /// </summary>
    public void ScoreNotify(ProtoMatchThree.C1793_MatchThreeChangeScoreNotifyMessage pMsg)
    {
        ProtoMatchThree.MatchThreeRoleScoreItem roleItem = mEnterMsg.roleScoreItem.Find(o => o.roleId == pMsg.roleId);
        if (roleItem != null)
        {
            //增加积分
            if (roleItem.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
            {//自己的积分增加
                int add = pMsg.score - roleItem.score;
                mAddScore.gameObject.SetActive(true);
                mAddScore.text = ManualLangCommon.GetString(1000947) + "+" + add;
                mAddScore.alpha = 1.0f;
                mAddScore.transform.localPosition = new Vector3(265, -110, 0);
                // The gain label fades to alpha 0.1 over 1.3 s while it rises from y -110 to y 0
                // over 1.1 s.
                iTween.FadeTo(mAddScore.gameObject, 0.1f, 1.3f);
                iTween.MoveTo(mAddScore.gameObject, iTween.Hash("position", new Vector3(265, 0, 0), "islocal", true, "time", 1.1f));
            }
            roleItem.score = pMsg.score;
        }

        //根据积分排序
        SortPlayerRank();

        // Updates score and rank per slot. Slots beyond the role count are left as they are,
        // unlike in OnStart.
        int i = 0;
        foreach (HappClearHeadInfo head in mHeadInfos)
        {
            if (i < mEnterMsg.roleScoreItem.Count)
            {
                head.mScore.text = mEnterMsg.roleScoreItem[i].score.ToString();
                if (mEnterMsg.roleScoreItem[i].rank <= 3)
                {
                    head.mRankLbl.text = string.Empty;
                    head.mRank.gameObject.SetActive(true);
                    head.mRank.spriteName = "yb_pm" + mEnterMsg.roleScoreItem[i].rank;
                }
                else
                {
                    head.mRankLbl.text = mEnterMsg.roleScoreItem[i].rank.ToString();
                    head.mRank.spriteName = "yb_pm" + 4;
                }
            }
            i++;
        }
    }
    public void ShowHideFunc(bool bShowHide)
    {
        mFunctionContainer.SetActive(bShowHide);
    }

    public void CDNotify(ProtoMatchThree.C1794_MatchThreeFunctionRespMessage pMsg)
    {
        // The function is found by id; the index has to be inside the container's child count
        // before it is used on mFuncInfos.
        int findInfosInex = mEnterMsg.functionItem.FindIndex(k => k.functionId == pMsg.functionId);
        if (findInfosInex >= 0 && findInfosInex < mFunctionContainer.transform.childCount)
        {
            // Stores the server cooldown and restarts its clock; Update then counts it down from
            // this moment.
            mEnterMsg.functionItem[findInfosInex].cdTime = pMsg.cdTime;
            mFuncInfos[findInfosInex].mCDTimeFromBegin = Time.realtimeSinceStartup;
            mFunctionTimerDic[mEnterMsg.functionItem[findInfosInex].functionId] = mFuncInfos[findInfosInex];
        }
    }
    #endregion

    #region UI动态位置
    /// <summary>
    /// 功能按钮定位
    /// </summary>
    void SetFunctionPos()
    {
        // Both position tables have three entries, so only the first three buttons are moved and
        // any others keep their place.
        bool bToggle = GeniusManager.GetInstance().mSkillShowTypePC;
        int index = 0;
        foreach (Transform child in mFunctionContainer.transform)
        {
            if (index < Func_Pos_Root10.Length)
            {
                child.transform.localPosition = bToggle ? Func_Pos_Root10[index] : Func_Pos_Root4[index];
            }
            index++;
        }
    }
    #endregion

    #region 增加玩家

    /// <summary>
    /// Called when any character is added to the scene. Only player characters are handled, and
    /// only while fewer than 4 role items exist.
    /// </summary>
    void AddPlayer(ASteinCharacterBase character)
    {
        if (!(character is XBPlayerCharacter))
        {
            return;
        }
        XBPlayerCharacter pPlayer = character as XBPlayerCharacter;
        if (mEnterMsg.roleScoreItem.Count >= 4)
        {
            return;
        }
        //是否已有这个玩家
        ProtoMatchThree.MatchThreeRoleScoreItem pRoleScoreItem = mEnterMsg.roleScoreItem.Find(o => o.roleId.ToString().Equals(pPlayer.CharacterModel.RoleId));
        // A new player is added with score 0. A player already listed is not added again, but the
        // code below still runs.
        if (pRoleScoreItem == null)
        {
            ProtoMatchThree.MatchThreeRoleScoreItem pRoleItem = new ProtoMatchThree.MatchThreeRoleScoreItem();
            pRoleItem.roleId = int.Parse(pPlayer.CharacterModel.RoleId);
            pRoleItem.name = pPlayer.PlayerModel.Name;
            pRoleItem.career = pPlayer.PlayerModel.Career;
            pRoleItem.score = 0;
            pRoleItem.rank = 0;
            mEnterMsg.roleScoreItem.Add(pRoleItem);
        }
        //根据积分排序
        SortPlayerRank();

        // Refreshes rank for every slot before the last role and hides all later slots, including
        // the last. For example, with 3 roles, slots 0 and 1 are refreshed, slots 2 and 3 are
        // hidden, and slot 2 is then filled again below.
        int i = 0;
        foreach (HappClearHeadInfo head in mHeadInfos)
        {
            if (i < mEnterMsg.roleScoreItem.Count - 1)
            {
                if (mEnterMsg.roleScoreItem[i].rank <= 3)
                {
                    head.mRankLbl.text = string.Empty;
                    head.mRank.gameObject.SetActive(true);
                    head.mRank.spriteName = "yb_pm" + mEnterMsg.roleScoreItem[i].rank;
                }
                else
                {
                    head.mRankLbl.text = mEnterMsg.roleScoreItem[i].rank.ToString();
                    head.mRank.spriteName = "yb_pm" + 4;
                }
            }
            else
            {
                head.mHead.gameObject.SetActive(false);
            }
            i++;
        }

        // The last list entry goes into the slot of the same index; it is the newly added player
        // when one was added.
        HappClearHeadInfo head1 = mHeadInfos[mEnterMsg.roleScoreItem.Count - 1];
        ProtoMatchThree.MatchThreeRoleScoreItem roleItem = mEnterMsg.roleScoreItem[mEnterMsg.roleScoreItem.Count - 1];
        head1.mHead.SetActive(true);

        //响应大头像事件,如果是自己则不响应
        head1.mBg.GetComponent<BoxCollider>().enabled = !RoleCharacter.GetInstance().RolePlayer.RoleId.Equals(roleItem.roleId.ToString());

        //响应点击
        head1.mBg.GetComponent<UIToggle>().Set(false);
        UIEventListener.Get(head1.mBg).onClick = (GameObject o) =>
        {
            // Same selection behaviour as the head handler in OnStart, but using the captured item
            // rather than a list index.
            var actor = XBCharacterManager.GetInstance().FindCharacter(XBActorType.Player, roleItem.roleId.ToString());
            if (actor != null)
            {
                mSelectRoleID = roleItem.roleId;
                RoleCharacter.GetInstance().SetTarget(actor);
            }
            else if (mSelectRoleID != 0)
            {
                int findInfosInex = mEnterMsg.roleScoreItem.FindIndex(k => k.roleId == mSelectRoleID);
                if (findInfosInex >= 0 && findInfosInex < mHeadInfos.Count)
                {
                    mHeadInfos[findInfosInex].mBg.GetComponent<UIToggle>().Set(true);
                }
            }
        };

        head1.mName.text = roleItem.name.GetEllipticalText(UILabelExpand.FixedWidthTab.eEllipticalMode.END_OF_LINE);
        head1.mScore.text = roleItem.score.ToString();
        head1.mMe.SetActive(RoleCharacter.GetInstance().RolePlayer.RoleId.Equals(roleItem.roleId.ToString()));
        head1.mCarea.gameObject.SetActive(true);
        CommonTools.SetCareerHead(head1.mCarea, roleItem.career, roleItem.headIcon);

        if (roleItem.rank <= 3)
        {
            head1.mRank.gameObject.SetActive(true);
            head1.mRank.spriteName = "yb_pm" + roleItem.rank;
            head1.mRankLbl.text = string.Empty;
        }
        else
        {
            head1.mRankLbl.text = roleItem.rank.ToString();
            head1.mRank.spriteName = "yb_pm" + 4;
        }
    }

    #endregion

    public override void OnOpenBegin()
    {
        //倒计时隐藏
        NGUITools.SetActive(mCountDownObj, false);
        // Each subscription here is removed in OnCloseComplete.
        GeniusManager.GetInstance().OnSkillShowType += this.SetFunctionPos;
        SteinCharacterManager.GetInstance().OnCharacterAdd += this.AddPlayer;
        RoleCharacter.GetInstance().actorTargetChangeEvt += this.ActorTargetChangeEvt;
    }
    /// <summary>
    /// 界面开启完成后执行函数
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    /// <summary>
    /// 界面第二次或以上显示执行
    /// </summary>
    /// <param name="param">打开界面参数</param>
    public override void OnStop(object param)
    {
    }
    /// <summary>
    /// 界面完全关闭时执行
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        RoleCharacter.GetInstance().actorTargetChangeEvt -= this.ActorTargetChangeEvt;
        GeniusManager.GetInstance().OnSkillShowType -= this.SetFunctionPos;
        SteinCharacterManager.GetInstance().OnCharacterAdd -= this.AddPlayer;
        // Releases the monster preview's render unit so it is not left behind after the panel
        // closes.
        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
        if (mInstanceTimer != null)
        {
            mInstanceTimer.StopTimer();
        }
    }

    private void Update()
    {
        // The counter cycles 1,2,3,4,0, so the body runs on the first call and then every fifth
        // frame.
        mUpdateTime = (++mUpdateTime) % 5;
        if (mUpdateTime != 1)
        {
            return;
        }
        ShowLeftTime();
        //功能区，技能状态更新
        if (mFunctionTimerDic.Count > 0)
        {
            mRemoveFunctionCDList.Clear();
            foreach (int id in mFunctionTimerDic.Keys)
            {
                // Remaining cooldown equals cdTime minus the time since the start tick. For
                // example, with cdTime 10 and 3.2 s elapsed, it is 6.8, shown as 7, and the
                // overlay fill is 6.8 divided by maxCdTime.
                int findInfosInex = mEnterMsg.functionItem.FindIndex(o => o.functionId == id);
                float leftTime = mEnterMsg.functionItem[findInfosInex].cdTime - (Time.realtimeSinceStartup - mFunctionTimerDic[id].mCDTimeFromBegin);
                // An expired entry is queued for removal but still drawn once more with a blank
                // label and an empty overlay.
                if (leftTime <= 0)
                {
                    mRemoveFunctionCDList.Add(id);
                    leftTime = 0;
                }
                if (findInfosInex >= 0 && findInfosInex < mFunctionContainer.transform.childCount)
                {

                    HappClearFuncInfo info = mFuncInfos[findInfosInex];
                    if (leftTime > 0)
                    {
                        info.mTime.text = Mathf.CeilToInt(leftTime).ToString();
                        info.mCD.fillAmount = (leftTime * 1.0f) / (mEnterMsg.functionItem[findInfosInex].maxCdTime * 1.0f);
                    }
                    else
                    {
                        info.mTime.text = string.Empty;
                        info.mCD.fillAmount = 0;
                    }
                }
            }
        }

        if (mRemoveFunctionCDList.Count > 0)
        {
            foreach (int id in mRemoveFunctionCDList)
            {
                mFunctionTimerDic.Remove(id);
            }
            mRemoveFunctionCDList.Clear();
        }

        //头像Buff控制
        int index = 0;
        foreach (var info in mHeadInfos)
        {
            if (index < mEnterMsg.roleScoreItem.Count)
            {
                var item = mEnterMsg.roleScoreItem[index];
                var target = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, item.roleId.ToString());
                // The buff area is shown only when the slot's player can be found and has buffs;
                // otherwise it is hidden.
                if (target != null && target.spriteBuffList != null && target.spriteBuffList.Count > 0)
                {
                    if (!info.mBuffs.activeSelf)
                    {
                        info.mBuffs.SetActive(true);
                    }
                    int z = 0;
                    // Buffs with remainTime above 60 are skipped, and z counts the skips so that
                    // icon j shows buff j+z. For example, with remainTimes [120, 10, 30] and three
                    // icons, icon 0 shows buff 1, icon 1 shows buff 2, and icon 2 is hidden.
                    for (int j = 0; j < info.mBuffIcon.Count; j++)
                    {
                        if (j + z < target.spriteBuffList.Count)
                        {
                            //过滤需要显示的buff
                            while (j + z < target.spriteBuffList.Count && target.spriteBuffList[j + z].remainTime > 60)
                            {
                                z++;
                            }
                            if (j + z >= target.spriteBuffList.Count)
                            {
                                if (info.mBuffIcon[j].gameObject.activeSelf)
                                {
                                    info.mBuffIcon[j].gameObject.SetActive(false);
                                }
                                continue;
                            }
                            if (!info.mBuffIcon[j].gameObject.activeSelf)
                            {
                                info.mBuffIcon[j].gameObject.SetActive(true);
                            }
                            info.mBuffIcon[j].IconID = target.spriteBuffList[j + z].icon;
                            // Remaining buff time is remainTime minus the seconds since
                            // remainCurTime; an expired buff hides its icon while its label keeps
                            // the last text.
                            float leftTime = target.spriteBuffList[j + z].remainTime - (Time.realtimeSinceStartup - target.spriteBuffList[j + z].remainCurTime);
                            if (leftTime > 0)
                            {
                                info.mBuffTime[j].text = Mathf.CeilToInt(leftTime).ToString();
                            }
                            else
                            {
                                info.mBuffIcon[j].gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            //多余的buff图标隐藏
                            if (info.mBuffIcon[j].gameObject.activeSelf)
                            {
                                info.mBuffIcon[j].gameObject.SetActive(false);
                            }
                        }
                    }
                }
                else
                {
                    //buff列表清空，隐藏buff区
                    if (info.mBuffs.activeSelf)
                    {
                        info.mBuffs.SetActive(false);
                    }
                }
            }
            index++;
        }
    }

    private void OnBuffClick(GameObject pObj)
    {
        // The buff icon's grandparent is its head slot, so only buffs in the head object named "0"
        // send the buff list request.
        if (pObj.transform.parent.parent.name.Equals("0"))
        {
            ProtoRole.C0313_RoleBuffListReqMessage req = new ProtoRole.C0313_RoleBuffListReqMessage();
            Albenor.Commons.Network.Notification notify = GameServerHelper.GetInstance().GetMessage(313);
            notify.SetData<ProtoRole.C0313_RoleBuffListReqMessage>(req);
            GameServerHelper.GetInstance().SendMessage(notify);
        }
    }

    private void OnHelpClick(GameObject pObj)
    {

    }
    /// <summary>
    /// 加载怪物模型
    /// </summary>
    private void Load3DCharacter(ProtoCommon.ShapeItem pShapItem)
    {
        // A null shape leaves the current model as it is.
        if (pShapItem != null)
        {
            SpriteProtoData data = SpriteProtoData.Create(pShapItem.bipId.ToString(), pShapItem.items, false);
            // Any previous preview unit is removed first, so each call builds a new model.
            if (mTxChar != null)
            {
                UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
                mTxChar = null;
            }
            if (mTxChar == null)
            {
                mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
                mTxChar.Enable();
                {//显示
                    // Every monster slot displays the same model texture.
                    foreach (UITexture tex in mMonsterTextures)
                    {
                        tex.mainTexture = mTxChar.texture;
                    }
                    // Subtracting this vector lifts the model by 0.4 and moves it 47.06 along
                    // negative z before it is turned to 161 degrees.
                    mTxChar.model.transform.position -= new Vector3(0.0f, -0.4f, 47.06f);
                    mTxChar.model.transform.localRotation = Quaternion.Euler(new Vector3(0, 161f, 0));
                    RenderTextureUnit cameraData = RenderTextureMngr.Instance().Get(mTxChar.Name);
                    // The preview camera is switched to perspective with a 37 degree field of
                    // view.
                    cameraData.camera.orthographic = false;
                    cameraData.camera.fieldOfView = 37f;
                    // Shape scale is treated as a percentage: 150 becomes 1.5.
                    mTxChar.model.SetModelScale(pShapItem.scale / 100f);
                }
            }
            else
            {
                mTxChar.model.ChangeView(data.bipResName, data.bodypartDic);
                mTxChar.model.SetModelScale(pShapItem.scale / 100f);
            }
            mTxChar.model.AnimIdle();
        }
    }

    IEnumerator PlayEffect()
    {
        // After 0.5 s the effect object is turned off and on to replay it, and after another 0.5 s
        // the monster slots are cleared and NoMonster is shown.
        yield return new WaitForSeconds(0.5f);
        mEffectObj.SetActive(false);
        mEffectObj.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        foreach (UITexture tex in mMonsterTextures)
        {
            tex.gameObject.SetActive(false);
        }
        mNoMonster.SetActive(true);
        mMonsters.SetActive(false);
    }

    /// <summary>
    /// 显示倒计时
    /// </summary>
    public void ShowCountDown(ProtoInstance.C0676_InstancePersonaliseNotifyMessage pMsg)
    {
        // A time of 0 or less leaves the countdown hidden and the timer untouched.
        if (pMsg.time > 0)
        {
            NGUITools.SetActive(mCountDownObj, true);
            // The timer and its handler are created once and reused, so later notifies restart the
            // same timer without adding a second handler.
            if (mInstanceTimer == null)
            {
                mInstanceTimer = SteinTimer.GenerateCountDownTimer();
                mInstanceTimer.OnSteinTimerEvent += this.HandleOnCountDownTimer;
            }
            mInstanceTimer.StartTimer(pMsg.time, 1f);

            string strTime = ManualLangCommon.GetString(240022);
            // The label is filled right away with the full time, without waiting for a timer
            // event.
            mCountDownLabel.text = string.Format(strTime, StringUtils.GetTimeStr(pMsg.time, false, false, true, true));
        }
    }

    private void HandleOnCountDownTimer(SteinTimerEvent eventType, float[] paramArray)
    {
        string strTime = ManualLangCommon.GetString(240022);
        // Ticks show the timer's LeftTime, and a stop shows 00:00; any other event type leaves the
        // label unchanged.
        if (eventType == SteinTimerEvent.NormalTriggered)
        {
            mCountDownLabel.text = string.Format(strTime, StringUtils.GetTimeStr(mInstanceTimer.LeftTime, false, false, true, true));
        }
        else if (eventType == SteinTimerEvent.TimeStopped)
        {
            mCountDownLabel.text = string.Format(strTime, "00:00");
        }
    }
    #endregion
}
