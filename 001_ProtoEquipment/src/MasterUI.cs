/*
 * Shows the master–apprentice panel. MasterUI fills the master head, the apprentice slots, the
 * task list and the reward track from a C2941 panel response, and ApprenticeTemplate draws each
 * apprentice slot. Widgets are cached by name in OnPostWidgetAssemble, ManualAssembleUI gives the
 * containers their item templates, and OnStart hands its parameter to Refresh. Refresh stores the
 * response in mMsg2941 and sets MasterManager's identity, and all later branching reads that
 * identity. The click handlers, RefreshTarget and UpdateTarget then reuse the stored response, the
 * focused apprentice and the selected task tab, so Refresh has to run with a real message before
 * them.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Albenor.Commons.Network;


/// <summary>
/// Panel controller. All view state lives in the cached widgets and the three fields under the data
/// region, and MasterManager's singleton holds the identity, the task lists and the award tiers it
/// reads.
/// </summary>
public class MasterUI : ASteinUIBase
{
	#region 控件
	private GameObject mMasterHead;
	private UIButton mMasterBtn;
	private UILabel mMasterLevelLabel;
	private UILabel mMasterNameLabel;
    private UILabel mOfflineLabel;
    private UIIcon mMasterIcon;
    private AvatarComponent mMasterCustomHead;
    private GameObject mMasterMenuBtn;
	private GameObject mNoMaster;
    private UILabel mApprenticeLabel;
	private ContainerWidget mApprenticeContain;
    private GameObject mTaskPanel;
    private ContainerWidget mTaskContain;
	private UIToggle mToggleBtn1;
	private UIToggle mToggleBtn2;
    private GameObject mAwardPanel;
	private UIProgressBar mAwardBar;
	private ContainerWidget mAwardContain;
    private GameObject mLeaveBtn;
    private GameObject mKickoutBtn;
    private UILabel mScoreLabel;
    private UILabel mHintLabel;
	private UILabel mTimeStampLabel;

    private GameObject mDefaultPanel;
    private ContainerWidget mAwardContain1;
    private ContainerWidget mAwardContain2;
	#endregion

	// 界面数据
	private ProtoMaster.C2941_MasterApprenticePanelRespMessage mMsg2941;
	/// <summary>
	/// Selected task tab. 1 makes RefreshTask sort MasterManager.mTasks and 2 makes it sort
	/// mTargets. The toggle handlers return early when the tab is already selected.
	/// </summary>
	private int mTargetToggle;
	/// <summary>
	/// Apprentice whose tasks and score are on show. Only the apprentice branch of RefreshTarget
	/// sets it. The toggles, OnClickFinish, OnClickLeave and OnClickKickout read it.
	/// </summary>
	private ProtoMaster.ApprenticeItem mFocusApp;

    /// <summary>
    /// Binds each assembled widget to a field by its GameObject name. Names not matched are
    /// ignored. The other methods use these fields without null checks, so the prefab needs a
    /// widget for every name they touch.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch(widget.widgetGo.name)
		{
		case "MasterHead":
			mMasterHead = widget.widgetGo;
			// The master head's level, name, icon and offline label are found as named children of
			// MasterHead, not as separate widgets.
			mMasterLevelLabel = mMasterHead.transform.Find("Level").GetComponent<UILabel>();
			mMasterNameLabel = mMasterHead.transform.Find("Name").GetComponent<UILabel>();
            mMasterIcon = mMasterHead.transform.Find("Icon").GetComponent<UIIcon>();
            mOfflineLabel = mMasterHead.transform.Find("Offline").GetComponent<UILabel>();
			break;
		case "MasterBtn":
			mMasterBtn = widget.widgetGo.GetComponent<UIButton>();
			break;
        case "MenuBtn":
            mMasterMenuBtn = widget.widgetGo;
            break;
		case "NoMaster":
			mNoMaster = widget.widgetGo;
			break;
		case "ApprenticeLabel":
			mApprenticeLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "ApprenticeContain":
			mApprenticeContain = widget as ContainerWidget;
			break;
        case "TaskPanel":
            mTaskPanel = widget.widgetGo;
            break;
		case "TaskContain":
			mTaskContain = widget as ContainerWidget;
			break;
		case "Toggle1":
			mToggleBtn1 = widget.widgetGo.GetComponent<UIToggle>();
			break;
		case "Toggle2":
			mToggleBtn2 = widget.widgetGo.GetComponent<UIToggle>();
			break;
        case "AwardPanel":
            mAwardPanel = widget.widgetGo;
            break;
        case "Progress":
            mAwardBar = widget.widgetGo.GetComponent<UIProgressBar>();
            break;
        case "AwardContain":
			mAwardContain = widget as ContainerWidget;
			break;
        case "LeaveBtn":
            mLeaveBtn = widget.widgetGo;
            break;
        case "KickoutBtn":
            mKickoutBtn = widget.widgetGo;
            break;
        case "Score":
            mScoreLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
        case "Hint":
            mHintLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
        case "TimeStamp":
			mTimeStampLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
        case "DefaultPanel":
            mDefaultPanel = widget.widgetGo;
            break;
        case "AwardContain1":
			mAwardContain1 = widget as ContainerWidget;
            break;
        case "AwardContain2":
			mAwardContain2 = widget as ContainerWidget;
            break;
        }
    }

	/// <summary>
	/// Loads the three item templates from the module and sets them as the prefabs that each
	/// container clones for its items.
	/// </summary>
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();

		ApprenticeTemplate template1 = this.Module.LoadGameObject("ApprenticeTemplate").EnsureComponent<ApprenticeTemplate>();
		mApprenticeContain.SetPrefab(template1);
		MasterTargetTemplate template2 = this.Module.LoadGameObject("MasterTaskTemplate").EnsureComponent<MasterTargetTemplate>();
		mTaskContain.SetPrefab(template2);
		MasterAwardTemplate template3 = this.Module.LoadGameObject("MasterAwardTemplate").EnsureComponent<MasterAwardTemplate>();
		mAwardContain.SetPrefab(template3);
        // The same award template backs the progress-bar container and the two reward rows of the
        // default panel, so all three draw reward tiers the same way.
        mAwardContain1.SetPrefab(template3);
        mAwardContain2.SetPrefab(template3);
	}

    /// <summary>
    /// A null parameter shows the "no relationship" layout, and otherwise it must be the C2941
    /// panel response.
    /// </summary>
    public override void OnStart(object param = null)
    {
		Refresh(param);
    }

    public override int[] BackBgUI
    {
        get
        {
            // A new two-element array is built on every read.
            return new int[] {
                26, 
                0,
            };
        }
    }

    public override void OnOpenBegin()
    {

    }
    
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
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
    
    public override void OnStop(object param = null)
    {
		
    }

    #region 界面刷新
    public void Refresh(object param)
    {
		// Without a response, the identity is cleared and the panel shows no master, three empty
		// apprentice slots and no task panel.
		if (param == null)
		{
			MasterManager.GetInstance().UpdateIdentity(null);

			// 初值
			mMasterHead.SetActive(false);
			mNoMaster.SetActive(true);
			mApprenticeContain.container.Clear();
			// Pads the apprentice container with three null-content items.
			// ApprenticeTemplate.SetContentImpl draws a null item as an empty slot.
			CommonTools.AddNullItemForContain(mApprenticeContain, 3);
            mApprenticeContain.container.Reposition();
            mTaskPanel.SetActive(false);
		}
		else
		{
			// The cast yields null for any other type, and the next line dereferences the result,
			// so callers must pass this message type.
			mMsg2941 = param as ProtoMaster.C2941_MasterApprenticePanelRespMessage;
			// Morality and identity are stored before anything below reads mIdentity. Every later
			// branch in this method, and in the templates it fills, depends on that value.
			MasterManager.GetInstance().mMorality = mMsg2941.moralityItem;
			MasterManager.GetInstance().UpdateIdentity(mMsg2941);

			// 导师头像
			if (mMsg2941.masterItem != null)
			{
				mMasterHead.SetActive(true);
                mNoMaster.SetActive(false);

                CommonTools.SetCareerHead(mMasterIcon, mMsg2941.masterItem.career, mMsg2941.masterItem.headIcon);

                // 在线，离线状态展示
                if (mMsg2941.masterItem.online)
				{
					// The text is prefixed with NGUI color tags. Identity 1 uses different colors
					// for the master's name and level than other identities.
					mMasterNameLabel.text = (MasterManager.GetInstance().mIdentity == 1 ? "[000000]" : CommonTools.General_Black) + mMsg2941.masterItem.name;
					mMasterLevelLabel.text = (MasterManager.GetInstance().mIdentity == 1 ? "[ffff00]" : "[ffffff]") + mMsg2941.masterItem.level;
                    // The circular avatar is made once from the Resources prefab, as a sibling of
                    // the career icon. Later refreshes reuse it.
                    if (mMasterCustomHead == null)
                    {
                        GameObject prefab = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
                        mMasterCustomHead = NGUITools.AddChild(mMasterIcon.transform.parent.gameObject, prefab).GetComponent<AvatarComponent>();
                    }
                    if (mMasterCustomHead != null)
                    {
                        // BreakCallBack is called on the existing avatar before each new DateSet
                        // request for the master's role id.
                        mMasterCustomHead.BreakCallBack();
                    }
                    // If loading fails, the career icon stays visible and the avatar is hidden. If
                    // it succeeds, the avatar is sized 64×64, drawn one depth above the icon, and
                    // the icon is hidden.
                    mMasterCustomHead.DateSet(mMsg2941.masterItem.roleId.ToString(), (isSuccess) => {
                        if (!isSuccess)
                        {
                            mMasterCustomHead.gameObject.SetActive(false);
                            mMasterIcon.gameObject.SetActive(true);
                            return;
                        }
                        mMasterCustomHead.gameObject.SetActive(true);
                        mMasterCustomHead.SetSize(64, 64).SetDepth(mMasterIcon.GetComponent<UIWidget>().depth + 1);
                        mMasterIcon.gameObject.SetActive(false);
                    });
				}
				else
				{
					// An offline master gets a gray name and an empty level, and no avatar is
					// requested.
					mMasterNameLabel.text = "[808080]" + mMsg2941.masterItem.name;
					mMasterLevelLabel.text = string.Empty;
                }
                ColorUtils.GraySprite(mMasterIcon.UISprite, !mMsg2941.masterItem.online);

                // Identity 1 hides the master's menu button.
                mMasterMenuBtn.SetActive(MasterManager.GetInstance().mIdentity != 1);
                mOfflineLabel.gameObject.SetActive(!mMsg2941.masterItem.online);
            }
			else
			{
				mMasterHead.SetActive(false);
				mNoMaster.SetActive(true);
			}

            // 导师按钮
            mMasterBtn.enabled = MasterManager.GetInstance().mIdentity != 2;
            UIToggle toggle = mMasterBtn.gameObject.GetComponent<UIToggle>();
            toggle.Set(MasterManager.GetInstance().mIdentity == 1);
            toggle.enabled = MasterManager.GetInstance().mIdentity != 2;

            // 徒弟头像
            mApprenticeContain.container.Clear();
			// With no apprentices, the task panel is hidden and the label has no count.
			if (mMsg2941.appreticeItems == null || mMsg2941.appreticeItems.Count <= 0)
			{
				mTaskPanel.SetActive(false);

				mApprenticeLabel.text = ManualLangCommon.GetString(26931, false);
			}
			else
			{
				// The label adds "(count/max)". Two apprentices with apprenticeMaxNum 3 give
				// "(2/3)". This reads masterItem, so a response that has apprentices is expected
				// to carry a master item.
				mApprenticeLabel.text = ManualLangCommon.GetString(26931, false) + string.Format("({0}/{1})", mMsg2941.appreticeItems.Count, mMsg2941.masterItem.apprenticeMaxNum);
                mApprenticeContain.SetContents(mMsg2941.appreticeItems.ToArray());
			}
			// Pads the list after the real apprentices with null-content items, using count 3, so
			// the empty slots come last.
			CommonTools.AddNullItemForContain(mApprenticeContain, 3);
            mApprenticeContain.container.Reposition();

			// Identity 0 shows the reward preview in place of tasks. Any other identity hides that
			// preview and shows task content.
			if (MasterManager.GetInstance().mIdentity == 0)
			{
				mTaskPanel.SetActive(false);
                mAwardPanel.SetActive(false);

				RefreshDefault();
			}
			else
			{
                mDefaultPanel.SetActive(false);

                // 师父徒弟展示任务内容相同
                if (MasterManager.GetInstance().mIdentity == 1)
				{
					RefreshTarget(mMsg2941.masterItem);
				}
				else
				{
					// The tab is set to 2 before the slot click, so RefreshTarget's apprentice
					// branch, reached through that click, starts on the second tab.
					mTargetToggle = 2;

					// 默认点击徒弟本人
					for (int i = 0; i < mApprenticeContain.container.Count; i++)
					{
						ApprenticeTemplate atemp = mApprenticeContain.container.GetItem(i) as ApprenticeTemplate;
						if (atemp.mApprentice == null)
						{
							continue;
						}
						if (RoleCharacter.GetInstance().RolePlayer.RoleId.Equals(atemp.mApprentice.roleId.ToString()))
						{
							// Acts as a click on the player's own slot, which calls the friend
							// module with that apprentice.
							atemp.OnClickBtn();
							break;
						}
					}
                }
			}
		}
    }

    // 无师徒关系时，左下角界面展示
    private void RefreshDefault()
    {
        if (MasterManager.GetInstance().mAwards == null || MasterManager.GetInstance().mAwards.Count <= 0)
        {
            mDefaultPanel.SetActive(false);
            return;
        }

        mDefaultPanel.SetActive(true);

        int count = MasterManager.GetInstance().mAwards.Count;
        int maxScore = MasterManager.GetInstance().mAwards[count - 1].score;
        // Fixed track length for the two reward rows. It does not come from a widget size.
        int length = 400;
        mAwardContain1.container.Clear();
        mAwardContain2.container.Clear();
        for (int i = 0; i < count; i++)
        {
            // Both rows get one item per tier, master rewards on top and apprentice rewards below,
            // so index i matches tier i in both.
            mAwardContain1.container.AddItem(MasterManager.GetInstance().mAwards[i].masterRewardItems);
            mAwardContain2.container.AddItem(MasterManager.GetInstance().mAwards[i].apprenticeRrewardItems);
        }

        MasterAwardTemplate temp1 = null;
        MasterAwardTemplate temp2 = null;
        for (int i = 0; i < count; i++)
        {
            temp1 = mAwardContain1.container.GetItem(i) as MasterAwardTemplate;
            temp2 = mAwardContain2.container.GetItem(i) as MasterAwardTemplate;
            // Markers are placed in proportion to their score. Tiers 50, 100 and 200 give rates
            // 0.25, 0.5 and 1.0, so localX is 100, 200 and 400.
            float rate = MasterManager.GetInstance().mAwards[i].score * 1.0f / maxScore;
            int localX = (int)(rate * length);
            temp1.transform.localPosition = new Vector3(localX, 0, 0);
            temp2.transform.localPosition = new Vector3(localX, 0, 0);
            temp1.mScoreLabel.text = MasterManager.GetInstance().mAwards[i].score.ToString();
            // The connector line is hidden on the last marker only.
            temp1.mLine.SetActive(i != count - 1);
            temp2.mScoreLabel.text = MasterManager.GetInstance().mAwards[i].score.ToString();
            temp2.mLine.SetActive(i != count - 1);
            // Icons are set for the first four tiers. Any later tier keeps the template's icon.
            switch (i)
            {
                case 0: temp1.mIcon.IconID = 100303; temp2.mIcon.IconID = 100312; break;
                case 1: temp1.mIcon.IconID = 100305; temp2.mIcon.IconID = 100313; break;
                case 2: temp1.mIcon.IconID = 100306; temp2.mIcon.IconID = 100314; break;
                case 3: temp1.mIcon.IconID = 100307; temp2.mIcon.IconID = 100315; break;

            }
        }
    }

	// 获取师父信息
	public void OnClickMaster()
	{
		// Reads the stored response, so Refresh must have received a message first. With no
		// master, it asks MasterManager for a list with the same arguments OnClickFind uses. With
		// a master, it shows the master's tasks.
		ProtoMaster.MasterItem master = mMsg2941.masterItem;
		if (master == null)
		{
			MasterManager.GetInstance().SendList(1, 1, string.Empty);
		}
		else
		{
			RefreshTarget(master);
		}
    }
    public void OnClickMasterMenu()
    {
        // Fills the shared PlayerOperationInfo with the master's data, anchored at the master
        // head's local position. It adds the avatar texture only when the custom head exists. It
        // then asks the role-head module to open the operation view.
        ProtoMaster.MasterItem master = mMsg2941.masterItem;
        PlayerOperationInfo info = PlayerOperationInfo.GetInstance();
        if (mMasterCustomHead == null)
        {
            info.SetInfo(master.roleId, master.name, string.Empty, string.Empty, master.level, master.career, 1143, mMasterHead.transform.localPosition, null);
        }
        else
        {
            info.SetInfo(master.roleId, master.name, string.Empty, string.Empty, master.level, master.career, 1143, mMasterHead.transform.localPosition, mMasterCustomHead.uiTexture.mainTexture);
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.CallPlayerOperationOpen, true);
    }

    // 师徒守则
    public void OnClickLevel()
    {
        // Opens the friend module's master-level UI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MASTER_LEVEL);
    }
    // 师徒排行
    public void OnClickRank()
    {
        // Sends message 810 with MasterManager's rank id. The reply is handled outside this class.
        ProtoRank.C0810_RankLayoutReqMessage msg = new ProtoRank.C0810_RankLayoutReqMessage();
        Notification msgRpc = GameServerHelper.GetInstance().GetMessage(810);
        msg.rankId = MasterManager.GetInstance().mRankID;
        msgRpc.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(msgRpc);
    }

	// 跳转师徒市场
	public void OnClickFind()
	{
		// The same request OnClickMaster sends when there is no master.
		MasterManager.GetInstance().SendList(1, 1, string.Empty);
	}

	// 任务树切换
	public void OnClickToggle1()
	{
		// Clicking the tab that is already active does nothing, so the list is not rebuilt. The
		// rebuild reads mFocusApp, so an apprentice must already be focused.
		if (mTargetToggle == 1)
		{
			return;
		}
		mTargetToggle = 1;
		RefreshTask(mTargetToggle, mFocusApp.targetItem);
	}
	public void OnClickToggle2()
	{
		if (mTargetToggle == 2)
		{
			return;
		}
		mTargetToggle = 2;
		RefreshTask(mTargetToggle, mFocusApp.targetItem);
	}

	// 师徒任务展示
	// param: ProtoMaster.MasterItem->师父信息 ProtoMaster.ApprenticeItem->徒弟信息
	public void RefreshTarget(System.Object param)
	{
		if (param == null)
		{
			return;
		}
		mTaskPanel.SetActive(true);

		ProtoMaster.MasterItem master = param as ProtoMaster.MasterItem;
		if (master != null)
		{
			// The master's list always opens on tab 1. isApp false keeps the action buttons as the
			// templates set them. The award panel and the second tab are hidden.
			mTargetToggle = 1;
			RefreshTask(mTargetToggle, master.targetItem, false);

			mAwardPanel.SetActive(false);
			mToggleBtn2.gameObject.SetActive(false);
		}
		else
		{
			ProtoMaster.ApprenticeItem app = param as ProtoMaster.ApprenticeItem;
			mFocusApp = app;
			mToggleBtn2.gameObject.SetActive(true);
            // Keeps the current mTargetToggle, which is 2 after Refresh for an apprentice
            // identity. For a master, it is whatever tab was last used.
            RefreshTask(mTargetToggle, app.targetItem);

            // The reward track shows master rewards when the player's identity is MASTER, and
            // apprentice rewards otherwise.
            RefreshProcess(app.score, MasterManager.GetInstance().mIdentity == (int)MasterManager.MasterIdentity.MASTER);

            mTimeStampLabel.text = ManualLangCommon.GetString(26953, true) + app.apprenticeTime;
            mScoreLabel.text = CommonTools.General_Black + ManualLangCommon.GetString(26951, true) + "[0066FF]" + app.score;
            mHintLabel.text = CommonTools.General_Black + MasterManager.GetInstance().mDetail;

            // Only a master sees the kickout button, and only an apprentice sees the leave button.
            mKickoutBtn.SetActive(MasterManager.GetInstance().mIdentity == (int)MasterManager.MasterIdentity.MASTER);
            mLeaveBtn.SetActive(MasterManager.GetInstance().mIdentity == (int)MasterManager.MasterIdentity.APPRENTICE);
        }
    }

	// 任务列表刷新
	public void RefreshTask(int toggle, List<ProtoMaster.MasterApprenticeTargetItem> list, bool isApp = true)
	{
		// Sets the instance list first, because SortTaskList calls GetTargetInstance to get each
		// task's status from this list.
		MasterManager.GetInstance().SetTargetInstance(list);
		mTaskContain.container.Clear();
		// Tab 1 sorts mTasks and tab 2 sorts mTargets. Any other value leaves the list empty
		// except for padding.
		switch (toggle)
		{
		case 1:
			mToggleBtn1.Set(true);
			mToggleBtn2.Set(false);
			SortTaskList(MasterManager.GetInstance().mTasks);
			break;
		case 2:
			mToggleBtn1.Set(false);
			mToggleBtn2.Set(true);
			SortTaskList(MasterManager.GetInstance().mTargets);
			break;
		default:
			break;
		}
		// Pads the list with null-content items using count 4. It then resets the parent scroll
		// view's drag amount to (0, 0).
		CommonTools.AddNullItemForContain(mTaskContain, 4);
		mTaskContain.container.Reposition();
		UIScrollView scroll = mTaskContain.container.transform.parent.GetComponent<UIScrollView>();
		scroll.SetDragAmount(0, 0, false);

        // 师父查看徒弟任务时不能做操作
        if (MasterManager.GetInstance().mIdentity == (int)MasterManager.MasterIdentity.APPRENTICE || !isApp)
        {
            return;
        }
		for (int i = 0; i < mTaskContain.container.Count; i++)
		{
			MasterTargetTemplate template = mTaskContain.container.GetItem(i) as MasterTargetTemplate;
			template.mGoBtn.SetActive(false);
			template.mGetBtn.SetActive(false);
			template.mGot.SetActive(false);
        }
    }
    // 任务排序，倒序。能领取的>未完成、能完成的>已完成的
    public void SortTaskList(List<ProtoMaster.MasterApprenticeTargetDataItem> list)
    {
        // 徒弟>能领取 师徒中已有成绩的任务，需要结合是否已领取排序
        for (int i = 0; i < list.Count; i++)
        {
            ProtoMaster.MasterApprenticeTargetDataItem item = list[i];
            ProtoMaster.MasterApprenticeTargetItem instance = MasterManager.GetInstance().GetTargetInstance(item.targetId);
            if (instance == null)
            {
                continue;
            }
            if (instance.targetStatus == 1)
            {
                mTaskContain.container.AddItem(list[i]);
            }
        }
        // 徒弟>未完成
        for (int i = 0; i < list.Count; i++)
        {
            ProtoMaster.MasterApprenticeTargetDataItem item = list[i];
            ProtoMaster.MasterApprenticeTargetItem instance = MasterManager.GetInstance().GetTargetInstance(item.targetId);
            if (instance == null)
            {
                continue;
            }
            if (instance.targetStatus == 0)
            {
                mTaskContain.container.AddItem(list[i]);
            }
        }
        // 可领取，不是徒弟里的节点，只要等级>=，放在前面
        for (int i = 0; i < list.Count; i++)
        {
            ProtoMaster.MasterApprenticeTargetDataItem item = list[i];
            ProtoMaster.MasterApprenticeTargetItem instance = MasterManager.GetInstance().GetTargetInstance(item.targetId);
            if (instance == null)
            {
                if (RoleCharacter.GetInstance().RolePlayer.Level >= item.minLevel)
                {
                    mTaskContain.container.AddItem(list[i]);
                }
            }
        }
        // 完成 徒弟的节点一定要包括在内，所以会出现部分领取，部分未领取的任务
        for (int i = 0; i < list.Count; i++)
        {
            ProtoMaster.MasterApprenticeTargetDataItem item = list[i];
            ProtoMaster.MasterApprenticeTargetItem instance = MasterManager.GetInstance().GetTargetInstance(item.targetId);
            if (instance == null)
            {
                continue;
            }
            if (instance.targetStatus == 2)
            {
                mTaskContain.container.AddItem(list[i]);
            }
        }
    }

    #region 师徒任务
    // 刷新师徒任务状态
    public void RefreshTargetItem(System.Object param)
	{
		if (param == null)
		{
			return;
		}
        ProtoMaster.C2947_MasterApprenticeTargetReceiveRespMessage msg7 = param as ProtoMaster.C2947_MasterApprenticeTargetReceiveRespMessage;
        if (msg7 != null)
        {
            // -1 keeps the stored progress and score, so only the status changes. The loop then
            // refreshes the first item on show with that target id.
            UpdateTarget(msg7.targetId, -1, msg7.targetStatus, -1);
            for (int i = 0; i < mTaskContain.container.Count; i++)
            {
                MasterTargetTemplate temp = mTaskContain.container.GetItem(i) as MasterTargetTemplate;
                if (temp.mTarget.targetId != msg7.targetId)
                {
                    continue;
                }
                temp.RefreshState(msg7.targetStatus);
                break;
            }
            return;
        }
    }
	// -1表示此值不变
	public void UpdateTarget(int targetID, int progress, int state, int score)
	{
		int identity = MasterManager.GetInstance().mIdentity;
		if (identity == 0)
		{
			return;
		}
		if (identity == 1)
		{
			MasterManager.GetInstance().UpdateTarget(mMsg2941.masterItem.targetItem, targetID, progress, state);
		}
		else
		{
			for (int i = 0; i < mMsg2941.appreticeItems.Count; i++)
			{
				if (RoleCharacter.GetInstance().RolePlayer.RoleId.Equals(mMsg2941.appreticeItems[i].roleId.ToString()))
				{
					MasterManager.GetInstance().UpdateTarget(mMsg2941.appreticeItems[i].targetItem, targetID, progress, state);
					// A score of 0 or more is stored on the player's apprentice entry, and the
					// score label and the apprentice reward track are redrawn with it.
					if (score >= 0)
					{
						mMsg2941.appreticeItems[i].score = score;
                        mScoreLabel.text = CommonTools.General_Black + ManualLangCommon.GetString(26951, true) + "[0066FF]" + mMsg2941.appreticeItems[i].score;
						RefreshProcess(score, false);
					}
					break;
				}
			}
		}
	}
    #endregion

    #region 师徒进度
	// 师徒进度展示
	public void RefreshProcess(int score, bool isMaster)
	{
        // Unlike RefreshDefault, this does not check for an empty award list. It reads the last
        // tier straight away.
        mAwardPanel.SetActive(true);

		int count = MasterManager.GetInstance().mAwards.Count;
		int maxScore = MasterManager.GetInstance().mAwards[count - 1].score;
		// The bar fill is score divided by the last tier's score. A score of 150 with a maximum of
		// 200 gives 0.75.
		mAwardBar.value = score * 1.0f / maxScore;

		mAwardContain.container.Clear();
		for (int i = 0; i < count; i++)
		{
			if (isMaster)
			{
				// Picks master or apprentice rewards for each tier, in tier order.
				mAwardContain.container.AddItem(MasterManager.GetInstance().mAwards[i].masterRewardItems);
			}
			else
			{
				mAwardContain.container.AddItem(MasterManager.GetInstance().mAwards[i].apprenticeRrewardItems);
			}
		}
		for (int i = 0; i < count; i++)
		{
			MasterAwardTemplate temp = mAwardContain.container.GetItem(i) as MasterAwardTemplate;
			float rate = MasterManager.GetInstance().mAwards[i].score * 1.0f / maxScore;
			// Markers are placed along the bar's background width, so each one sits where the fill
			// reaches that tier.
			int localX = (int) (rate * mAwardBar.backgroundWidget.width);
            temp.transform.localPosition = new Vector3(localX, 0, 0);
			temp.mScoreLabel.text = MasterManager.GetInstance().mAwards[i].score.ToString();
			temp.mLine.SetActive(i != count - 1);
			switch (i)
			{
			case 0: temp.mIcon.IconID = isMaster ? 100303 : 100312; break;
			case 1: temp.mIcon.IconID = isMaster ? 100305 : 100313; break;
			case 2: temp.mIcon.IconID = isMaster ? 100306 : 100314; break;
			case 3: temp.mIcon.IconID = isMaster ? 100307 : 100315; break;
				
			}
            // Plays the effect on every tier the score has reached. With tiers 50, 100 and 200 and
            // a score of 120, the first two tiers play it.
            if (score >= MasterManager.GetInstance().mAwards[i].score)
            {
                temp.PlayEffect();
            }
		}
	}
	#endregion

	// 提交成绩
	public void OnClickFinish()
	{
		// Does nothing until an apprentice is focused. Otherwise it sends message 2946 with that
		// apprentice's role id.
		if (mFocusApp == null)
		{
			return;
		}
		ProtoMaster.C2946_MasterApprenticeGrowUpReqMessage msg = new ProtoMaster.C2946_MasterApprenticeGrowUpReqMessage();
		Notification msgRpc = GameServerHelper.GetInstance().GetMessage(2946);
		msg.roleId = mFocusApp.roleId;
		msgRpc.SetData(msg);
		GameServerHelper.GetInstance().SendMessage(msgRpc);
	}

	// 解除师徒关系
	public void OnClickLeave()
	{
		// Needs the response, a master and a focused apprentice. It sends message 2943 with the
		// apprentice as roleIdA and the master as roleIdB.
		if (mMsg2941 == null || mMsg2941.masterItem == null || mFocusApp == null)
		{
			return;
		}
		ProtoMaster.C2943_MasterApprenticeDisbandReqMessage msg = new ProtoMaster.C2943_MasterApprenticeDisbandReqMessage();
		Notification msgRpc = GameServerHelper.GetInstance().GetMessage(2943);
		msg.roleIdA = mFocusApp.roleId;
		msg.roleIdB = mMsg2941.masterItem.roleId;
		msgRpc.SetData(msg);
		GameServerHelper.GetInstance().SendMessage(msgRpc);
    }
    public void OnClickKickout()
    {
        // Same guards and message as OnClickLeave, with the roles in the opposite order: the
        // master is roleIdA and the apprentice is roleIdB.
        if (mMsg2941 == null || mMsg2941.masterItem == null || mFocusApp == null)
        {
            return;
        }
        ProtoMaster.C2943_MasterApprenticeDisbandReqMessage msg = new ProtoMaster.C2943_MasterApprenticeDisbandReqMessage();
        Notification msgRpc = GameServerHelper.GetInstance().GetMessage(2943);
        msg.roleIdA = mMsg2941.masterItem.roleId;
        msg.roleIdB = mFocusApp.roleId;
        msgRpc.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(msgRpc);
    }
	#endregion
}


/// <summary>
/// One apprentice slot in MasterUI's container. Null content shows an empty slot, and an apprentice
/// shows a head, a name and an avatar. The slot that belongs to the local player is highlighted and
/// selected.
/// </summary>
public class ApprenticeTemplate : ASUIItemBase
{
	#region 控件
	private UIButton mBtn;
	private GameObject mFocus;
    private UISprite mHead;
    private AvatarComponent mRoleIcon;
    private UIIcon mIcon;
	private UILabel mLevelLabel;
	private UILabel mNameLabel;
    private UISprite mCampIcon;
    private GameObject mMenuBtn;
    private UILabel mNullLabel;
    private GameObject mOffline;
    /// <summary>
    /// Public so MasterUI.Refresh can find the player's own slot. It is null for padded empty
    /// slots.
    /// </summary>
    public ProtoMaster.ApprenticeItem mApprentice;
    #endregion

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Click":
                mBtn = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "Focus":
                mFocus = widget.widgetGo;
                break;
            case "Head":
                mHead = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Level":
                mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Camp":
				mCampIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
			case "Offline":
				mOffline = widget.widgetGo;
				break;
            case "Null":
                mNullLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MenuBtn":
                mMenuBtn = widget.widgetGo;
                break;
        }
    }

	/// <summary>
	/// Destroys the avatar child made in SetContentImpl, after hiding it and detaching it. The
	/// field is reset, so the next apprentice shown gets a new avatar.
	/// </summary>
	public override void OnRemove()
	{
		base.OnRemove();
        if (mRoleIcon != null)
        {
            Transform t = mRoleIcon.transform;
            t.gameObject.SetActive(false);
            t.parent = null;
            GameObject.Destroy(t.gameObject);
            mRoleIcon = null;
        }
    }

	#region 对外接口
    public override void SetContentImpl(object content)
    {
        // For an empty slot, the text and clickability depend on identity. An apprentice gets text
        // 26932 and a disabled button. Others get text 26937 and an enabled button.
        if (content == null)
        {
            mApprentice = null;
            mHead.gameObject.SetActive(false);
            bool bFind = MasterManager.GetInstance().mIdentity == (int)MasterManager.MasterIdentity.APPRENTICE;
			RefreshNull(ManualLangCommon.GetString(bFind ? 26932 : 26937, false), !bFind);
        }
        else
        {
            mApprentice = content as ProtoMaster.ApprenticeItem;
            mHead.gameObject.SetActive(true);

            // The slot is marked as focus when the apprentice's role id, as a string, equals the
            // local player's.
            bool bFocus = RoleCharacter.GetInstance().RolePlayer.RoleId.Equals(mApprentice.roleId.ToString());

            CommonTools.SetCareerHead(mIcon, mApprentice.career, mApprentice.headIcon);

            // 在线，离线展示
            if (mApprentice.online)
            {
                // The player's own entry gets its own color code. Others get the common black name
                // and white level.
                mNameLabel.text = (bFocus ? "[7B4051]" : CommonTools.General_Black) + mApprentice.name;
                mLevelLabel.text = (bFocus ? "[7B4051]" : "[ffffff]") + mApprentice.level;
                mCampIcon.gameObject.SetActive(false);
                // The avatar is made lazily from the same circular prefab as the master's. It is
                // loaded and swapped with the career icon the same way as in MasterUI.Refresh.
                if (mRoleIcon == null)
                {
                    GameObject prefab = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
                    mRoleIcon = NGUITools.AddChild(mIcon.transform.parent.gameObject, prefab).GetComponent<AvatarComponent>();
                }
                if (mRoleIcon != null)
                {
                    mRoleIcon.BreakCallBack();
                }
                mRoleIcon.DateSet(mApprentice.roleId.ToString(), (isSuccess) => {
                    if (!isSuccess)
                    {
                        mRoleIcon.gameObject.SetActive(false);
                        mIcon.gameObject.SetActive(true);
                        return;
                    }
                    mRoleIcon.gameObject.SetActive(true);
                    mRoleIcon.SetSize(64, 64).SetDepth(mIcon.GetComponent<UIWidget>().depth + 1);
                    mIcon.gameObject.SetActive(false);
                });
            }
			else
			{
                mNameLabel.text = "[808080]" + mApprentice.name;
                mLevelLabel.text = string.Empty;
                mCampIcon.gameObject.SetActive(false);
            }
            ColorUtils.GraySprite(mIcon.UISprite, !mApprentice.online);

			mOffline.SetActive(!mApprentice.online);
            // The player's own slot hides the menu button, shows the focus marker and checks the
            // toggle.
            mMenuBtn.SetActive(!bFocus);
            mFocus.SetActive(bFocus);
            UIToggle t = mBtn.gameObject.GetComponent<UIToggle>();
            t.Set(bFocus);
            // Clears the empty-slot text. The slot is clickable only when the player's identity is
            // MASTER.
            RefreshNull(string.Empty, MasterManager.GetInstance().mIdentity == (int)MasterManager.MasterIdentity.MASTER);
        }
    }

	/// <summary>
	/// The button and its toggle are always enabled or disabled together.
	/// </summary>
	public void RefreshNull(string text, bool isBtnEnable)
	{
        mNullLabel.text = text;
		mBtn.enabled = isBtnEnable;
		UIToggle t = mBtn.gameObject.GetComponent<UIToggle>();
		t.enabled = isBtnEnable;
    }

    public void OnClickBtn()
	{
		// Clicking an empty slot requests a list with first argument 0, where the master lookup
		// uses 1. Clicking a filled slot passes the apprentice to the friend module's
		// MASTER_TARGET_REFRESH call.
		if (mApprentice == null)
		{
			MasterManager.GetInstance().SendList(0, 1, string.Empty);
		}
		else
		{
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.MASTER_TARGET_REFRESH, mApprentice);
        }
    }
    public void OnClickMenu()
    {
        // Fills PlayerOperationInfo from this slot's apprentice, anchored at the slot's local
        // position, with the avatar texture when one exists. It then opens the role-head module's
        // operation view.
        PlayerOperationInfo info = PlayerOperationInfo.GetInstance();
        if (mRoleIcon == null)
        {
            info.SetInfo(mApprentice.roleId, mApprentice.name, string.Empty, string.Empty, mApprentice.level, mApprentice.career, 1143, this.gameObject.transform.localPosition, null);
        }
        else
        {
            info.SetInfo(mApprentice.roleId, mApprentice.name, string.Empty, string.Empty, mApprentice.level, mApprentice.career, 1143, this.gameObject.transform.localPosition, mRoleIcon.uiTexture.mainTexture);
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.CallPlayerOperationOpen, true);
    }
	#endregion
}
