/*
 * Drives the end-of-instance result screen from the C0625_InstanceResultNotifyMessage handed to
 * OnStart. On open it stops the player's movement and auto-fight and hides the main UI. ShowResult
 * then starts a chain of timed Invoke calls: a failure leaves after 3 seconds, while a win plays
 * its effects and then shows either the personal summary, or the MVP model followed by the team
 * statistics list and the team award view. One shared countdown moves the screen on when each
 * view's time runs out, choosing the next step by which panel is active. Closing restores the main
 * UI and releases the preview model, and OnStop releases the timer and effects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using ProtoCommon;
using ProtoInstance;
using ProtoFriend;
using Albenor.Commons.Network;
using ProtoMap;
using ProtoGoodsCommon;

public class InstanceResultUI : ASteinUIBase
{
    // 成功情况下的界面
    private GameObject mMask;
    private GameObject mSuccessPart;
    private GameObject mWin;
    private GameObject mWinBg;
    private ParticleEffectProxy mWinEffect;

    // 失败情况下的界面
    private GameObject mFailurePart;

    // mvp角色
    private GameObject mMvpPart;
    private GameObject mCameraBtn;
    private UILabel mMvpNameLabel;

    // 组队情况下的界面
    private GameObject mTeamPart;
    private UILabel mUseTimeLabel;
    private UILabel mContinueTipLabel;
    private ContainerWidget mContain;

    // 组队情况下第二个界面（领奖界面）
    private GameObject mTeamAwardPart;
    private ContainerWidget mTeamAwardContain;
    private GameObject mFriendAwardPanel;
    private GameObject mFriendAward;
    private UILabel mFriendAwardTitleLabel;
    private UILabel mFriendAwardTipLabel;
    private UILabel mLeavelTipLabel;

    // 个人情况下的界面
    private GameObject mPersonPart;
    private UILabel mInstanceNameLabel;
    private UILabel mInstanceTimeLabel;
    private GameObject mAwardPanel;
    private ContainerWidget mAwardContain;
    private UILabel mAwardHintLabel;
    private UILabel mAwardHint2Label;
    private UILabel mLeavelTip2Label;

    // 模型
    private GameObject mModelPanel;
    private UITexture mModelTexture;
    private UIRenderPreviewModel mTxChar;
    private GameObject mModelEffectObj;
    private ParticleEffectProxy mModelEffect;

    /// <summary>
    /// One countdown serves the team list, team award and personal views.
    /// HandleOnInstanceTimerEvent tells them apart by which part is active.
    /// </summary>
    private SteinTimer mTimer;

    private ContainerAnimHelper mAwardAnim;

    /// <summary>
    /// Set in OnStart and read by every show step. ShowMvp and LoadMvpModel reorder and rewrite its
    /// lists in place.
    /// </summary>
    private C0625_InstanceResultNotifyMessage mMsg0625;

    /// <summary>
    /// Sums for the current team list, filled in ShowTeam. GetPercent divides by them.
    /// </summary>
    private float mTotalHurt;
    private float mTotalHurted;
    private float mTotalCure;
    /// <summary>
    /// Team list rows built by ShowMvp, with the MVP first and the rest by score. It is null before
    /// that and again after OnStop.
    /// </summary>
    private List<BattleStatRoleItem> mRoles;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Mask":
                mMask = widget.widgetGo;
                break;
            case "SuccessPart":
                mSuccessPart = widget.widgetGo;
                break;
            case "Win":
                mWin = widget.widgetGo;
                break;
            case "WinBg":
                mWinBg = widget.widgetGo;
                break;
            case "FailurePart":
                mFailurePart = widget.widgetGo;
                break;
            case "MvpPart":
                mMvpPart = widget.widgetGo;
                break;
            case "MvpName":
                mMvpNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CameraBtn":
                mCameraBtn = widget.widgetGo;
                // Hidden at assembly. ShowMvp shows it only for the MVP's own player, and a click
                // hides it again before opening the share screen.
                mCameraBtn.gameObject.SetActive(false);
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                {
                    mCameraBtn.gameObject.SetActive(false);
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShare.MODULE_ID, XBModuleDefine.DefineShare.UI_SCREEN, null);
                };
                break;
            case "TeamPart":
                mTeamPart = widget.widgetGo;
                break;
            case "UseTime":
                mUseTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ContinueTip":
                mContinueTipLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "TeamAwardPart":
                mTeamAwardPart = widget.widgetGo;
                break;
            case "TeamAwardContain":
                mTeamAwardContain = widget as ContainerWidget;
                break;
            case "AwardHint":
                mAwardHintLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "FriendAwardPanel":
                mFriendAwardPanel = widget.widgetGo;
                break;
            case "FriendAward":
                mFriendAward = widget.widgetGo;
                break;
            case "FriendAwardTitle":
                mFriendAwardTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "FriendAwardTip":
                mFriendAwardTipLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LeaveTip":
                mLeavelTipLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "PersonPart":
                mPersonPart = widget.widgetGo;
                break;
            case "InstanceName":
                mInstanceNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "InstanceTime":
                mInstanceTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "AwardPanel":
                mAwardPanel = widget.widgetGo;
                break;
            case "AwardContain":
                mAwardContain = widget as ContainerWidget;
                break;
            case "AwardHint2":
                mAwardHint2Label = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LeaveTip2":
                mLeavelTip2Label = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ModelPanel":
                mModelPanel = widget.widgetGo;
                break;
            case "model_texture":
                mModelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "Effect":
                mModelEffectObj = widget.widgetGo;
                break;
        }
    }

    /// <summary>
    /// Unity calls this when the object is deactivated, which includes the SetActive(false) in
    /// OnStart. It sets the camera button active again.
    /// </summary>
    void OnDisable()
    {
        if (mCameraBtn != null)
        {
            mCameraBtn.gameObject.SetActive(true);
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // One loaded goods item is the row prefab for both award containers.
        SimpleGoodsItem tempItem =
            Module.LoadGameObject("simple_goods_item").EnsureComponent<SimpleGoodsItem>();
        mTeamAwardContain.SetPrefab(tempItem);
        mAwardContain.SetPrefab(tempItem);

        // 装载模板
        InstanceResultTemplate tempTemplate =
            Module.LoadGameObject("InstanceResultTemplate")
            .EnsureComponent<InstanceResultTemplate>();
        // Rows of mContain are InstanceResultTemplate items, whose RefreshProgress calls back into
        // GetPercent here.
        mContain.SetPrefab(tempTemplate);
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
        SteinGUIManager.GetInstance().CloseUIWhenEnterInstance();
        mMsg0625 = param as C0625_InstanceResultNotifyMessage;
        // The window stays hidden until OnOpenComplete activates it and starts the result
        // sequence.
        gameObject.SetActive(false);
    }

    public override void OnOpenBegin()
    {
        // 停止主角移动
        RoleCharacter.GetInstance().StopPathMove();

        // 停止自动战斗
        AutoFightManager.GetInst().SetAutoFightState(false, false);

        // 设置主界面的显示状态
        CommonTools.ShowOrHideUI(false);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // The timer is created and subscribed once per open. OnStop unsubscribes and drops it, so
        // the next open makes a new one.
        if (mTimer == null)
        {
            mTimer = SteinTimer.GenerateCountDownTimer();
            mTimer.OnSteinTimerEvent += HandleOnInstanceTimerEvent;
        }

        gameObject.SetActive(true);
        
        // 清理所有ui
        ClearUI();

        ShowResult();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        //恢复主界面的显示状态
        CommonTools.ShowOrHideUI(true);

        if (mTxChar != null)
        {
            // The render-texture unit is removed on close, so the next model load creates a fresh
            // one.
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
    }

    /// <summary>
    /// Releases what the show steps created. The preview model is removed earlier, in
    /// OnCloseComplete.
    /// </summary>
    public override void OnStop(object param)
    {
        if (mRoles != null)
        {
            mRoles.Clear();
            mRoles = null;
        }

        if (mTimer != null)
        {
            mTimer.OnSteinTimerEvent -= HandleOnInstanceTimerEvent;
            mTimer.StopTimer();
            mTimer = null;
        }
        
        if (mWinEffect != null)
        {
            mWinEffect.Terminate();
            mWinEffect = null;
        }
        
        if (mModelEffect != null)
        {
            mModelEffect.Terminate();
            mModelEffect = null;
        }

        if (mAwardAnim != null)
        {
            mAwardAnim = null;
        }
    }

    /// <summary>
    /// Hides every phase panel so that a show step starts from a blank screen.
    /// </summary>
    public void ClearUI()
    {
        mSuccessPart.SetActive(false);
        mFailurePart.SetActive(false);
        mMvpPart.SetActive(false);
        mTeamPart.SetActive(false);
        mTeamAwardPart.SetActive(false);
        mPersonPart.SetActive(false);
        mModelPanel.SetActive(false);
    }

    public void ShowResult()
    {
        // A flag of 0 shows the failure panel and leaves the instance after 3 seconds. Any other
        // value starts the win sequence.
        if (mMsg0625.flag == 0)
        {
            mFailurePart.SetActive(true);

            // Invoke finds the method by its name string, so renaming OnClickLeave or any other
            // invoked method silently breaks the chain.
            Invoke("OnClickLeave", 3f);
        }
        else
        {
            mSuccessPart.SetActive(true);

            PlayWinEffect();

            UIFuncAudioManager.GetInstance().Play(251);
        }
    }

    void PlayWinEffect()
    {
        TweenScale tweenscale = mWin.GetComponent<TweenScale>();
        tweenscale.enabled = true;
        tweenscale.ResetToBeginning();

        tweenscale = mWinBg.GetComponent<TweenScale>();
        tweenscale.enabled = true;
        tweenscale.ResetToBeginning();

        TweenRotation tweenrotation = mWinBg.GetComponent<TweenRotation>();
        tweenrotation.enabled = true;
        tweenrotation.ResetToBeginning();

        // On success the chain runs PlayWinEffect2 after 0.6 s, FinishWin 2 s later, and then
        // ShowMvp or ShowPerson 1.5 s after that.
        Invoke("PlayWinEffect2", 0.6f);
    }

    void PlayWinEffect2()
    {
        if (mWinEffect == null)
        {
            mWinEffect = new ParticleEffectProxy(mWin);
        }

        mWinEffect.SetAttachToPanel(true);
        mWinEffect.SetScale(360f);
        mWinEffect.Play(23331.ToString(), false);

        // Shakes the whole window by 0.05 on each axis for half a second.
        iTween.ShakePosition(gameObject, iTween.Hash("amount", new Vector3(0.05f, 0.05f, 0.05f),
          "time", 0.5f, "oncompletetarget", gameObject));

        Invoke("FinishWin", 2f);
    }

    void FinishWin()
    {
        // Without per-role statistics the personal view follows. With at least one role entry, the
        // MVP and team views follow instead.
        if (mMsg0625.statData == null
            || mMsg0625.statData.roleData == null
            || mMsg0625.statData.roleData.Count <= 0)
        {
            Invoke("ShowPerson", 1.5f);
        }
        else
        {
            Invoke("ShowMvp", 1.5f);
        }
    }

    public void ShowMvp()
    {
        ClearUI();

        LoadMvpModel(mMsg0625.statData.mvpShape);

        mMvpPart.SetActive(true);

        // CompareScore orders by score, highest first. This sorts the message's own list in place.
        mMsg0625.statData.roleData.Sort(CompareScore);

        mRoles = new List<BattleStatRoleItem>();

        // The MVP row goes to index 0 and the others keep score order. Example: scores A 50, B 80
        // and C 70 with C as MVP sort to B, C, A and become C, B, A. If no row matches mvpRoleId,
        // index 0 is simply the top scorer.
        for (int i = 0; i < mMsg0625.statData.roleData.Count; i++)
        {
            if(mMsg0625.statData.mvpRoleId == mMsg0625.statData.roleData[i].roleId)
            {
                mRoles.Insert(0, mMsg0625.statData.roleData[i]);
            }
            else
            {
                mRoles.Add(mMsg0625.statData.roleData[i]);
            }
        }

        // mRoles has at least one entry here, because FinishWin routes to ShowMvp only when
        // roleData is non-empty.
        mMvpNameLabel.text = mRoles[0].roleName;

        // The MVP is matched to the local player by name, not by role id.
        if(RoleCharacter.GetInstance().RolePlayer.Name.Equals(mRoles[0].roleName))
        {
            mCameraBtn.gameObject.SetActive(true);
        }

        // The MVP view stays for 4 seconds before the team list.
        Invoke("ShowTeam", 4f);
    }

    public void ShowTeam()
    {
        mMvpPart.SetActive(false);
        mModelPanel.SetActive(true);
        mTeamPart.SetActive(true);

        mUseTimeLabel.text = ManualLangCommon.GetString(717, true) + CommonTools.ConvertToHMS(mMsg0625.useTimeSecond);
        
        // The totals are reset and summed before SetContents, so GetPercent, which each row calls,
        // divides by this run's figures.
        mTotalHurt = 0;
        mTotalHurted = 0;
        mTotalCure = 0;

        for(int i=0; i<mRoles.Count; i++)
        {
            BattleStatRoleItem roleItem = mRoles[i];

            mTotalHurt += roleItem.attack;
            mTotalHurted += roleItem.damage;
            mTotalCure += roleItem.heal;
        }

        mContain.SetContents(mRoles.ToArray());
        mContain.container.Reposition();
        UIScrollView scrollView = mContain.container.transform.parent.GetComponent<UIScrollView>();
        // Returns the scroll list to its start after filling.
        scrollView.SetDragAmount(0, 0, false);

        // Starts a 10 second countdown. On completion the timer handler finds TeamPart active and
        // moves on to the award view.
        int time = 10;
        mTimer.StartTimer(time, 1);

        mContinueTipLabel.text = time + ManualLangCommon.GetString(14039, false);
    }

    public void ShowTeamAward()
    {
        mModelPanel.SetActive(true);
        mTeamPart.SetActive(false);
        mTeamAwardPart.SetActive(true);
        
        // Main rewards come first, then the items of each extra reward group, tagged with that
        // group's source in extraInfo.
        List<ItemCell> items = CommonTools.GetItemCell(mMsg0625.rewardItems);
        if(mMsg0625.otherRewards != null
            && mMsg0625.otherRewards.Count > 0)
        {
            foreach(TrackableRewardItem trackItem in mMsg0625.otherRewards)
            {
                List<ItemCell> temp = CommonTools.GetItemCell(trackItem.reward);
                foreach(ItemCell item in temp)
                {
                    item.extraInfo = trackItem.from;
                    items.Add(item);
                }
            }
        }

        // With no items, the reward tips text is shown instead and the container is cleared of
        // earlier contents.
        if (items == null || items.Count <= 0)
        {
            mAwardHintLabel.text = mMsg0625.rewardTips;

            mTeamAwardContain.container.Clear();
        }
        else
        {
            mAwardHintLabel.text = string.Empty;

            mTeamAwardContain.SetContents(items.ToArray());
            mTeamAwardContain.container.Reposition();

            mAwardAnim = new ContainerAnimHelper(mTeamAwardContain.container);
            mAwardAnim.Reset();
            mAwardAnim.PrepareItem();
            mAwardAnim.Begin();
        }
        
        // Restarts the shared countdown. TeamPart is already hidden, so this time completion
        // leaves the instance.
        int time = 10;
        mTimer.StartTimer(time, 1);
        mLeavelTipLabel.text = time + ManualLangCommon.GetString(14014, false);

        if(mMsg0625.friendAward == null)
        {
            mFriendAwardPanel.SetActive(false);
        }
        else
        {
            mFriendAwardPanel.SetActive(true);

            ItemCell currCell = CommonTools.GetItemCellForLite(mMsg0625.friendAward.awardItem);

            // 组的colorFlag不影响里面物品的颜色
            string colorFlag = mMsg0625.friendAward.meet ? "[FFFFFF]" : "[808080]";            

            UIIcon icon = mFriendAward.transform.Find("Icon").GetComponent<UIIcon>();
            icon.IconID = currCell.data.imageId;
            // When the friend condition is not met, the icon and quality frame are grayed and the
            // labels get gray markup. When it is met, they show normally, with white text.
            ColorUtils.GraySprite(icon.UISprite, !mMsg0625.friendAward.meet);

            UISprite quality = mFriendAward.transform.Find("Quality").GetComponent<UISprite>();
            CommonTools.SetQuality(quality, currCell.data.qualityType);
            ColorUtils.GraySprite(quality, !mMsg0625.friendAward.meet);

            UILabel numLabel = mFriendAward.transform.Find("Num").GetComponent<UILabel>();
            numLabel.text = CommonTools.GetChineseAmount(currCell.count);

            UILabel levelLabel = mFriendAward.transform.Find("Level").GetComponent<UILabel>();
            CommonTools.SetGoodsLevel(levelLabel, currCell);

            UISprite chip = mFriendAward.transform.Find("Chip").GetComponent<UISprite>();
            CommonTools.SetChipFlag(chip, currCell);

            GameObject effectObj = mFriendAward.transform.Find("Effect").gameObject;
            CommonTools.SetGoodsEffect(effectObj, currCell.data.effectId);

            string name = string.Empty;

            // Joins infoList with newlines and no trailing newline. For example, entries a and b
            // give a, a newline, then b.
            for (int i = 0; i < mMsg0625.friendAward.infoList.Count; i++)
            {
                name += mMsg0625.friendAward.infoList[i];

                if(i < mMsg0625.friendAward.infoList.Count - 1)
                {
                    name += "\n";
                }
            }

            mFriendAwardTipLabel.text = colorFlag + name;
            mFriendAwardTitleLabel.text = colorFlag + ManualLangCommon.GetString(14308, false);
        }
    }

    public void ShowPerson()
    {
        ClearUI();
        LoadMyModel();

        mPersonPart.SetActive(true);

        mInstanceNameLabel.text = mMsg0625.title;
        mInstanceTimeLabel.text = ManualLangCommon.GetString(717, true) + CommonTools.ConvertToHMS(mMsg0625.useTimeSecond);

        // Unlike the team award view, this shows only rewardItems; otherRewards are not merged.
        List<ItemCell> items = CommonTools.GetItemCell(mMsg0625.rewardItems);
        if (items == null || items.Count <= 0)
        {
            mAwardPanel.SetActive(false);
            mAwardHint2Label.text = mMsg0625.rewardTips;
        }
        else
        {
            mAwardPanel.SetActive(true);
            mAwardHint2Label.text = string.Empty;

            mAwardContain.SetContents(items.ToArray());
            mAwardContain.container.Reposition();

            mAwardAnim = new ContainerAnimHelper(mAwardContain.container);
            mAwardAnim.Reset();
            mAwardAnim.PrepareItem();
            mAwardAnim.Begin();
        }

        int time = 10;
        mTimer.StartTimer(time, 1);
        mLeavelTip2Label.text = time + ManualLangCommon.GetString(14014, false);
    }

    public void LoadMvpModel(ShapeItem shape)
    {
        // With no MVP shape nothing is loaded, and the model panel stays hidden from ClearUI.
        if(shape == null)
        {
            return;
        }

        mModelPanel.SetActive(true);

        // Item ids are replaced in place through RoleViewReplace, which changes the message's own
        // shape data.
        for (int i = 0; i < shape.items.Count; i++)
        {
            shape.items[i].id = RoleViewReplace.GetInstance().GetReplaceRoleViewID(shape.items[i].id);
        }

        SpriteProtoData bipdata = SpriteProtoData.Create(shape.bipId.ToString(), shape.items, false);

        bool is3D = false;
        if (bipdata.bodypartDic.ContainsKey("Wing"))
        {
            is3D = true;
        }

        // The preview unit is created once, with a perspective camera at a 37 degree field of view
        // and the model moved 46 units along negative z. Later loads only swap its look with
        // ChangeView.
        if (mTxChar == null)
        {
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(bipdata);
            mTxChar.Enable();
            mModelTexture.mainTexture = mTxChar.texture;

            if(is3D)
            {
                mTxChar.model.transform.position -= new Vector3(0f, 0f, 46f);
            }
            else
            {
                mTxChar.model.transform.position -= new Vector3(0f, 0f, 46f);
            }

            mTxChar.model.transform.localScale = Vector3.one;

            RenderTextureUnit mRenderUnit = RenderTextureMngr.Instance().Get(mTxChar.Name);
            mRenderUnit.camera.orthographic = false;
            mRenderUnit.camera.fieldOfView = 37;
        }
        else
        {
            mTxChar.ChangeView(bipdata.bipResName, bipdata.bodypartDic);
        }

        // Rotation and the action are applied on both paths, so a reused unit also ends turned 180
        // degrees about y.
        mTxChar.model.transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
        mTxChar.model.PlayerActionWithStr("DuJie", 1, 1);

        // The effect proxy is created once and replayed on each load. OnStop terminates it.
        if (mModelEffect == null)
        {
            mModelEffect = new ParticleEffectProxy(mModelEffectObj);
        }

        mModelEffect.SetAttachToPanel(true);
        mModelEffect.SetScale(1f);
        mModelEffect.Play(23435.ToString(), false);
    }

    public void LoadMyModel()
    {
        mModelPanel.SetActive(true);

        // Builds the look from the local player's current view data rather than from the message.
        SpriteProtoData bipdata = new SpriteProtoData();
        bipdata.bipResName = RoleCharacter.GetInstance().PlayerModel.ViewData.MainBipId;
        bipdata.bodypartDic = new Dictionary<string, string>();

        List<CreatureCorporalityElementData> bodypartDatas = new List<CreatureCorporalityElementData>();
        bodypartDatas.AddRange(RoleCharacter.GetInstance().PlayerModel.ViewData.MainBodypartMap.Values);

        for (int i = 0; i < bodypartDatas.Count; i++)
        {
            int goodsId;

            // Only parts whose resName parses as an integer are kept. Each maps bodypartName to
            // the replaced id, an underscore and matIndex, so resName 1005 with matIndex 2 gives
            // the replaced id of 1005 followed by _2. Dictionary.Add throws if two parts share a
            // bodypartName.
            if (int.TryParse(bodypartDatas[i].resName, out goodsId))
            {
                bipdata.bodypartDic.Add(bodypartDatas[i].bodypartName, RoleViewReplace.GetInstance().GetReplaceRoleViewID(goodsId).ToString() + "_" + bodypartDatas[i].matIndex);
            }
        }

        if(mTxChar == null)
        {
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(bipdata);
            mTxChar.Enable();
            mModelTexture.mainTexture = mTxChar.texture;

            RenderTextureUnit mRenderUnit = RenderTextureMngr.Instance().Get(mTxChar.Name);
            mRenderUnit.camera.orthographic = false;
            mRenderUnit.camera.fieldOfView = 37;

            // This placement differs from LoadMvpModel by a 0.1 shift on x.
            mTxChar.model.transform.position -= new Vector3(0.1f, -0f, 46f);
            mTxChar.model.transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
            mTxChar.model.transform.localScale = Vector3.one;
        }
        else
        {
            mTxChar.ChangeView(bipdata.bipResName, bipdata.bodypartDic);
            mTxChar.model.transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
        }

        mTxChar.model.PlayerActionWithStr("DuJie", 1, 1);

        if(mModelEffect == null)
        {
            mModelEffect = new ParticleEffectProxy(mModelEffectObj);
        }

        mModelEffect.SetAttachToPanel(true);
        mModelEffect.SetScale(1f);
        mModelEffect.Play(23435.ToString(), false);
    }

    /// <summary>
    /// Each tick writes the remaining whole seconds into all three countdown labels, visible or
    /// not, because one timer serves every phase.
    /// </summary>
    void HandleOnInstanceTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.ON_TIME_UPDATE)
        {
            int leftTime = (int)(mTimer.LeftTime);

            mContinueTipLabel.text = leftTime + ManualLangCommon.GetString(14039, false);
            mLeavelTipLabel.text = leftTime + ManualLangCommon.GetString(14014, false);
            mLeavelTip2Label.text = leftTime + ManualLangCommon.GetString(14014, false);
        }
        else if (eventType == SteinTimerEvent.ON_TIME_COMPLETE)
        {
            // Completion advances by which panel is active: the team list goes to the award view,
            // and the award or personal view leaves. In any other state nothing happens.
            if (mTeamPart.activeSelf)
            {
                OnClickContinue();
            }
            else if (mTeamAwardPart.activeSelf
                    || mPersonPart.activeSelf)
            {
                OnClickLeave();
            }
        }
    }

    public void OnClickContinue()
    {
        ShowTeamAward();
    }

    public void OnClickFriendAward()
    {
        // No tip opens when the friend award has no item.
        if(mMsg0625.friendAward.awardItem == null)
        {
            return;
        }

        ItemCell temp = CommonTools.GetItemCellForLite(mMsg0625.friendAward.awardItem);
        TipsUtils.OpenTips(TipsSource.None, temp);
    }

    public void OnClickLeave()
    {
        InstanceModule temp1 = Module as InstanceModule;
        // The module's quitInstanceClearFlag is set before the map exit request goes to the
        // server, and then this window closes itself.
        temp1.quitInstanceClearFlag = true;

        C0212_MapExitReqMessage temp2 = new C0212_MapExitReqMessage();
        Notification temp3 = GameServerHelper.GetInstance().GetMessage(212);
        temp3.SetData(temp2);
        GameServerHelper.GetInstance().SendMessage(temp3);

        SelfClose(null);
    }

    /// <summary>
    /// Higher score returns -1 so it sorts first, and equal scores return 0.
    /// </summary>
    public int CompareScore(BattleStatRoleItem a,BattleStatRoleItem b)
    {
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

    /// <summary>
    /// Returns value's share of the total for type 1 (attack), 2 (damage) or 3 (heal), rounded to
    /// four decimals. A total of zero or less, or any other type, gives 0. Example: attack 1234 out
    /// of a total of 5000 gives 0.2468, which the row shows as 24.68%.
    /// </summary>
    public float GetPercent(int type,int value)
    {
        switch (type)
        {
            case 1:
                if(mTotalHurt <= 0)
                {
                    return 0;
                }
                float p = (float)value / (float)mTotalHurt;
                p = Mathf.Round(p * 10000) / 10000; 
                return p;
            case 2:
                if(mTotalHurted <= 0)
                {
                    return 0;
                }
                p = (float)value / (float)mTotalHurted;
                p = Mathf.Round(p * 10000) / 10000;
                return p;
            case 3:
                if(mTotalCure <= 0)
                {
                    return 0;
                }
                p = (float)value / (float)mTotalCure;
                p = Mathf.Round(p * 10000) / 10000;
                return p;
            default:
                return 0;
        }
    }
}
