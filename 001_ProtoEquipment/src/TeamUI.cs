/*
 * Drives a full-screen team panel with two tabs: one for finding teams, one for the player's own
 * team. Widget fields are filled by name in OnPostWidgetAssemble, and ManualAssembleUI then gives
 * the containers their row prefabs. Clicks send numbered requests through GameServerHelper (team
 * list 2601, leave 2603, recruit 2612, invite 2613, attributes 2620, join confirm 2622, instance
 * enter 623, proceed 1021). Public methods such as OnShowTeam, OnShowMy, CreateOrJoinTeam,
 * SelfLeave and ShowTeamAttribute redraw the panel from TeamlistManager and TeamBaseManager state.
 * TeamAttrItem renders one attribute line in the attribute container.
 */
using UnityEngine;
using System.Collections.Generic;
using Albenor.Commons.Network;

public class TeamUI : ASteinUIBase
{
	/// <summary>
	/// OnPostWidgetAssemble fills the widget fields below by matching the assembled GameObject's
	/// name; a field whose name never appears stays null.
	/// </summary>
	private ButtonWidget mCloseBtn;
	private UIButton mCreateBtn;
	private UIButton mRefreshBtn;
	private UIButton mLeaveBtn;
	private UIButton mInviteBtn;
	private UIButton mInviteMsdkBtn;
	private UIButton mRecruitBtn;
	private ButtonWidget mConfirmBtn;
	private ButtonWidget mCancelBtn;

	private UILabel mTypeName;
	private GameObject mFilTween;
	private GameObject mInstanceTween;
	private GameObject mNoFindTeam;
	private UISprite mFiltrateBg;
	private UISprite mInstanceBg;

	private UISprite recBtnBg;
	private UILabel recBtnLabel;

	private ContainerWidget mFilTable;
	private ContainerWidget mTeamTable;
	private ContainerWidget mMemberTable;
	private ContainerWidget mInstanceTable;

	private UIToggle mCreateTeamToggle;
	private UIToggle mMyTeamToggle;

	private Transform mFiltrateBtnArrow;
	private Transform mInstanceBtnArrow;

	private GameObject mAutoJoinObj;
	private GameObject mAutoJoinBtn;
	private GameObject mJoinFlag;

	private GameObject mTeamApplyObj;
	private UILabel mTeamApplyNum;
	
	private List<TeamBaseManager.TeamBaseInfo> TeamBaseList = new List<TeamBaseManager.TeamBaseInfo>();
	/// <summary>
	/// OnShowTeam assigns TeamlistManager.TeamList here, so this field refers to the manager's list
	/// rather than a copy.
	/// </summary>
	private List<TeamlistManager.TeamInfo> TeamList = new List<TeamlistManager.TeamInfo>();
	
	/// <summary>
	/// Replaced by TeamlistManager.MyTeam in OnShowMy, CreateOrJoinTeam and ShowMyTeam;
	/// DoTeamOperation searches its members for the leader and the clicked role.
	/// </summary>
	private TeamlistManager.TeamInfo myTeam = new TeamlistManager.TeamInfo();

	public int lockID = 0;
	/// <summary>
	/// Target type sent with team list requests. It is taken from TeamlistManager.teamType when the
	/// lists are shown, set to the clicked option in OnClickFil, and reset to 1 by UpdateTeam.
	/// </summary>
	public int targetType = 1;
	/// <summary>
	/// Cached copy of TeamlistManager.mInTeam that decides what the create button and the My Team
	/// tab do.
	/// </summary>
	public bool isInTeam = false;

	/// <summary>
	/// Set in OnStart and read in OnOpenComplete, where it keeps the Find Team tab from being
	/// switched away when the player is already in a team.
	/// </summary>
	private bool defaultOpenFindTeam = false;

	private UILabel mGoName;
	private ParticleEffectProxy effectProxy_Btn;
	private GameObject obj;

	// 目标点击相关属性
	private UILabel mCurrentTatgetLabel;
	private GameObject mTargetBtn;

	/// <summary>
	/// Option rows collected by OnShowFil; OnClickFil and UpdateTeam walk it to show the selected
	/// background only on the row whose targetType matches.
	/// </summary>
	private List<OptionTemplate> FilList = new List<OptionTemplate>();

	
	//团队属性
	private ButtonWidget mTeamAttrBtn;
	private ButtonWidget mTeamAttrBgBtn;
	private GameObject mTeamAttrObj;
	private GameObject mNoTeamAttrObj;
	private ContainerWidget mTeamAttrContainer;
	private ContainerWidget mTeamRelationContainer;
	
	public override void OnStart (object param = null)
	{
		defaultOpenFindTeam = false;

		// param可为UI打开时的传参，代表用户期望打开组队界面时默认进入的功能界面，若没有参数则以是否已组队为准
		if (param != null)
		{
			// A non-null param is cast straight to bool, so it must be a bool; false leaves the
			// default.
			if ((bool)param)
				defaultOpenFindTeam = true;
		}
		
		// Runs on every start, before OnOpenComplete builds the filter and instance lists from
		// TeamBaseManager.
		TeamBaseManager.GetInstance().setBaseList();
	}

	public override UIAnimatorType OpenAnim {
		get {
			return UIAnimatorType.ZoomIn;
		}
	}

	public override void OnOpenBegin ()
	{
	}

	protected override void InitUI ()
	{
		base.InitUI();
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();

		isInTeam = TeamlistManager.GetInstance().mInTeam;

		// In a team without the find-team request, the My Team tab is chosen. When not in a team,
		// Find Team is always chosen. In a team with the request, neither branch runs and the
		// toggles keep their state.
		if (isInTeam == true && defaultOpenFindTeam == false) {
			mMyTeamToggle.value = true;
			mCreateTeamToggle.value = false;
		}
		
		if (isInTeam == false) {
			mCreateTeamToggle.value = true;
			mMyTeamToggle.value = false;
		}

		// The filter drop-down always starts closed; clickFilBg opens it.
		NGUITools.SetActive(mFilTween, false);
		OnShowFil();
		OnShowInstance();

		// Sets the pending-invitation badge each time the panel opens.
		ShowTeamApply();
	}
	
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		
		// The switch keys on the widget's GameObject name, so renaming an object in the prefab
		// leaves its field unset; names not listed are ignored.
		switch(widget.widgetGo.name)
		{
		case "typeName":
			mTypeName = (widget as SUILableWidget).lable;
			break;
		case "filtrateBg":
			mFiltrateBg = (widget as SUISpriteWidget).sprite;
			// Clicking the filter background toggles the filter drop-down.
			UIEventListener.Get(mFiltrateBg.gameObject).onClick = clickFilBg;
			mFiltrateBtnArrow = mFiltrateBg.transform.Find("arrow_up");
			break;
		case "InstanceBg":
			mInstanceBg = (widget as SUISpriteWidget).sprite;
		    // Clicking this button acts on the player's own team target through OnClickGoBtn, not
		    // on a row of the instance table.
		    UIEventListener.Get(widget.widgetGo).onClick = OnClickGoBtn;
		    mInstanceBtnArrow = mInstanceBg.transform.Find("arrow_up");
			break;
		case "FindTeamTag":
			mCreateTeamToggle = widget.widgetGo.GetComponent<UIToggle>();
			break;
		case "MyTeamTag":
			mMyTeamToggle = widget.widgetGo.GetComponent<UIToggle>();
			// OnClickMy pushes the player back to the Find Team tab when not in a team.
			UIEventListener.Get(mMyTeamToggle.gameObject).onClick = OnClickMy;
			break;
		case "FilTween":
			mFilTween = widget.widgetGo;
			break;
		case "InstanceTween":
			mInstanceTween = widget.widgetGo;
			break;
		case "FilTable":
			mFilTable = widget as ContainerWidget;
			break;
		case "InstanceTable":
			mInstanceTable = widget as ContainerWidget;
			break;
		case "TeamTable":
			mTeamTable = widget as ContainerWidget; 
			break;
		case "MemberTable":
			mMemberTable = widget as ContainerWidget; 
			break;
		case "CloseButton":
			mCloseBtn = widget as ButtonWidget; 
			break;
		case "CreateBtn":
			mCreateBtn = (widget as SUIButtonWidget).button; 
			break;
		case "RefreshBtn":
			mRefreshBtn = (widget as SUIButtonWidget).button; 
			break;
		case "LeaveBtn":
			mLeaveBtn = (widget as SUIButtonWidget).button; 
			break;
		case "InviteBtn":
			mInviteBtn = (widget as SUIButtonWidget).button; 
			break;
		case "InviteMsdkBtn":
			mInviteMsdkBtn = (widget as SUIButtonWidget).button; 
			// This button is hidden as soon as it is assembled.
			mInviteMsdkBtn.gameObject.SetActive(false);
			break;
		case "RecruitBtn":
			mRecruitBtn = (widget as SUIButtonWidget).button; 
			// The background sprite and label are looked up by the child names "Background" and
			// "Label".
			recBtnBg = mRecruitBtn.transform.Find("Background").GetComponent<UISprite>();
			recBtnLabel = mRecruitBtn.transform.Find("Label").GetComponent<UILabel>();
			break;
		case "ConfirmBtn":
			mConfirmBtn = widget as ButtonWidget;
			break;
		case "CancelBtn":
			mCancelBtn = widget as ButtonWidget;
			break;
		
		case "TeamApply":
			mTeamApplyObj = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = OnTeamApplyClick;
			break;
		case "ApplyNum":
			mTeamApplyNum = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "TargetLabel":
			mCurrentTatgetLabel = (widget as SUILableWidget).lable;
			break;

		case "TargetObj":
			mTargetBtn = widget.widgetGo;
			UIEventListener.Get(mTargetBtn).onClick = OnTargetSelectClick;
			break;	
	
		case "TeamAttrBtn":
			mTeamAttrBtn = widget as ButtonWidget;
			break;	
		case "teamAttrInfoBg":
			mTeamAttrBgBtn = widget as ButtonWidget;
			break;
		case "TeamAttrInfo":
			mTeamAttrObj = widget.widgetGo;
			break;	
		case "NoAttr":
			mNoTeamAttrObj = widget.widgetGo;
			break;
		case "AttrContainer":
			mTeamAttrContainer = widget as ContainerWidget;
			break;	
		case "RelationContainer":
			mTeamRelationContainer = widget as ContainerWidget;
			break;	

		case "goName":
			mGoName = (widget as SUILableWidget).lable;
			break;

		case "AutoJoinBtn":
			mAutoJoinBtn = widget.widgetGo;
			UIEventListener.Get(mAutoJoinBtn).onClick = OnJoinClick;
			break;

		case "joinFlag":
			mJoinFlag = widget.widgetGo;
			break;
		case "AutoJoin":
			mAutoJoinObj = widget.widgetGo;
			break;
		case "NoTeam":
			mNoFindTeam = widget.widgetGo;
			break;
		}
	}

	void RefreshJoinConfirmState()
	{
		// The auto-join control is shown only to the leader, and the flag is visible only while
		// TeamJoinConfirm is false.
		mAutoJoinObj.SetActive(TeamlistManager.GetInstance().isLeader());
		mJoinFlag.SetActive(!TeamlistManager.GetInstance().TeamJoinConfirm);
	}

	void OnJoinClick(GameObject go)
	{
		ProtoTeam.C2622_TeamApplyConfirmReqMessage req = new ProtoTeam.C2622_TeamApplyConfirmReqMessage ();
		// The flag's current visibility becomes needConfirm. A visible flag means confirmation is
		// off, so this asks to turn it on, and the reverse. The flag is not changed here.
		req.needConfirm = mJoinFlag.activeSelf;
		Notification msg = GameServerHelper.GetInstance ().GetMessage (2622);
		msg.SetData<ProtoTeam.C2622_TeamApplyConfirmReqMessage>(req);
		GameServerHelper.GetInstance ().SendMessage (msg);
	}
	
	public void ChangeJoinConfirmState()
	{
		// Flips the flag locally without reading TeamlistManager.
		mJoinFlag.SetActive(!mJoinFlag.activeSelf);
	}

	void clickFilBg(GameObject go)
	{
		if(mFilTween.activeInHierarchy)
		{
			NGUITools.SetActive(mFilTween.gameObject,false);
		}
		else if(!mFilTween.activeInHierarchy)
		{
			NGUITools.SetActive(mFilTween.gameObject,true);
			// The drop-down starts at scale (1, 0.1, 1) and iTween grows it to (1, 1, 1) over 0.2
			// seconds, so it unfolds vertically.
			mFilTween.transform.localScale = Vector3.right+Vector3.forward+Vector3.up*0.1f;
			iTween.ScaleTo(mFilTween, Vector3.one , 0.2f);
		}
	}
	
	private void OnShowFil()
	{
		targetType =TeamlistManager.GetInstance().teamType;
	  	// The header always starts with string 419, whatever the current type is; OnClickFil and
	  	// OnShowTeam later replace it.
	  	mTypeName.text = ManualLangCommon.GetString(419);
		
		List<int> targetTypeList = TeamBaseManager.GetInstance().AllTargetTypeList();
		List<object> list = new List<object>();
		for(int i=0; i<targetTypeList.Count;i++)
		{
			object obj = targetTypeList[i];
			list.Add(obj);
		}
		// One extra option with value 0 is appended after the configured types.
		list.Add(0);
		
		// The background is 52 units tall per option, so 4 configured types plus the extra entry
		// give 5 options and a height of 260.
		mFilTween.GetComponent<UISprite>().height = 52 * list.Count;
		
		if(list != null)
		{
			mFilTable.SetContents(list.ToArray());
			mFilTable.container.Reposition();
			
			for(int i=0; i<mFilTable.container.Count; i++)
			{
				GameObject fil = mFilTable.container.GetItem(i).gameObject;
				UIEventListener.Get(fil).onClick = OnClickFil;
				OptionTemplate temp = fil.GetComponent<OptionTemplate>();
				
				// Only the option whose targetType equals the manager's current teamType shows its
				// selected background.
				if(temp.targetType == targetType){ NGUITools.SetActive(temp.mSelectedBg.gameObject,true);}
				else if(temp.targetType!=targetType){NGUITools.SetActive(temp.mSelectedBg.gameObject,false);}
				
				FilList.Add(temp);
			}
		}
	}
	
	private void OnClickFil(GameObject go)
	{
		OptionTemplate temp = go.GetComponent<OptionTemplate>();
		targetType = temp.targetType;
		
		for(int i=0; i<FilList.Count;i++)
		{
			if(FilList[i].targetType == targetType){ NGUITools.SetActive(FilList[i].mSelectedBg.gameObject,true);}
			if(FilList[i].targetType!=targetType){NGUITools.SetActive(FilList[i].mSelectedBg.gameObject,false);}
		}
		
		mTypeName.text = temp.TypeName;
		
		// The target id is reset to 0 so that the request made next carries only the newly chosen
		// type.
		TeamlistManager.GetInstance().teamTargetID = 0;
		SendTeamListReq();
		NGUITools.SetActive(mFilTween.gameObject,false);
	}

	void OnClickGoBtn(GameObject go)
	{

		TeamlistManager.TeamInfo team = TeamlistManager.GetInstance().mTeam;

		Notification msg = null;
		// Types 2 and 8 send an instance enter request with the team's targetID as instanceId.
		// Types 3, 4, 5 and 7 look up a go id and send a proceed request. Any other type,
		// including 1, sends nothing. ChangeTargetID hides this button for type 1.
		switch (team.targetType)
		{
		case 2:
		case 8:
			// 副本
			ProtoInstance.C0623_InstanceEnterReqMessage enterReq1 = new ProtoInstance.C0623_InstanceEnterReqMessage();
			enterReq1.instanceId = team.targetID;
			msg = GameServerHelper.GetInstance().GetMessage(623);
			msg.SetData<ProtoInstance.C0623_InstanceEnterReqMessage>(enterReq1);
			GameServerHelper.GetInstance().SendMessage(msg);

			NGUITools.SetActive(mInstanceTween, false);
			break;
		case 3:
		case 4:
		case 5:
		case 7:
			int goid = TeamBaseManager.GetInstance().GetTeamGoID(team.targetType , team.targetID);
			
			ProtoProceed.C1021_ProceedGoReqMessage enterReq2 = new ProtoProceed.C1021_ProceedGoReqMessage();
			msg = GameServerHelper.GetInstance().GetMessage(1021);
			enterReq2.goId = goid;
			msg.SetData<ProtoProceed.C1021_ProceedGoReqMessage>(enterReq2);
			GameServerHelper.GetInstance().SendMessage(msg);
			break;
		}
	}

	
	private void OnShowInstance()
	{
		// Only targets of type 2 are listed, each labelled by its name from TeamBaseManager.
		List<int> targetTypeList = TeamBaseManager.GetInstance().getTargetListByType(2);
		List<object> list = new List<object>();
		for(int i=0; i<targetTypeList.Count;i++)
		{
			object obj = targetTypeList[i];
			list.Add(obj);
		}

		if(list != null)
		{
			mInstanceTable.SetContents(list.ToArray());
			mInstanceTable.container.Reposition();
			
			for(int i=0; i<mInstanceTable.container.Count; i++)
			{
				GameObject fil = mInstanceTable.container.GetItem(i).gameObject;
				UIEventListener.Get(fil).onClick = OnClickInstance;
				InstanceTemplate temp = fil.GetComponent<InstanceTemplate>();
				temp.mTeamType.text = TeamBaseManager.GetInstance().getTeamTargetNameByID(2,targetTypeList[i]);
				// On these rows the template's targetType field holds the target id, which
				// OnClickInstance sends as instanceId.
				temp.targetType = targetTypeList[i];
			}
		}
	}

	
	private void OnClickInstance(GameObject go)
	{
		ProtoInstance.C0623_InstanceEnterReqMessage enterReq = new ProtoInstance.C0623_InstanceEnterReqMessage();
		// Enters the clicked instance directly and then closes the instance drop-down.
		enterReq.instanceId = go.GetComponent<InstanceTemplate>().targetType;
		Notification msg = GameServerHelper.GetInstance().GetMessage(623);
		msg.SetData<ProtoInstance.C0623_InstanceEnterReqMessage>(enterReq);
		GameServerHelper.GetInstance().SendMessage(msg);
		NGUITools.SetActive(mInstanceTween, false);
		}

	public void OnShowTeam()
	{
		TeamList = TeamlistManager.GetInstance().TeamList;
		if(TeamList != null)
		{
			mTeamTable.SetContents(TeamList.ToArray());
			mTeamTable.container.Reposition();
		}
		// The no-team hint is shown exactly when the list is empty.
		if(TeamList.Count>0){mNoFindTeam.SetActive(false);}
		else{mNoFindTeam.SetActive(true);}
		
		targetType = TeamlistManager.GetInstance().teamType;
		// The header text and targetType are synced back to the manager's teamType, which may
		// differ from the option last clicked.
		mTypeName.text = TeamBaseManager.GetInstance().getTargetTypeNameByID(TeamlistManager.GetInstance().teamType);
	}
	
	public void OnShowMy()
	{
		isInTeam = TeamlistManager.GetInstance().mInTeam;
		myTeam = TeamlistManager.GetInstance().MyTeam;
		// The member rows are only rebuilt when the team and its member list exist; the hookup
		// loop below runs on whatever rows are present either way.
		if(myTeam != null && myTeam.teamMember != null)
		{
            ChangeTargetID(myTeam.indexID);

            // Existing rows are cleared before the prefab is chosen for this member count.
            mMemberTable.container.Clear();
            int count = myTeam.teamMember.Count;
            // More than 5 members switch the table to MemberTemplate2; 6 members, for example, use
            // it, while 5 keep MemberTemplate.
            if (count > 5)
            {
                MemberTemplate2 template1 = SteinGeneralUtils.EnsureComponent<MemberTemplate2>(Module.LoadGameObject("MemberTemplate2"));
                mMemberTable.SetPrefab(template1);
            }
            else
            {
                MemberTemplate template = SteinGeneralUtils.EnsureComponent<MemberTemplate>(Module.LoadGameObject("MemberTemplate"));
                mMemberTable.SetPrefab(template);
            }
            
            mMemberTable.SetContents(myTeam.teamMember.ToArray());
			mMemberTable.container.Reposition();

            // 自动更新headicon
            for (int i = 0; i < myTeam.teamMember.Count; i++)
            {
                // Sprite updates skip entries with roleID -1 and skip the local player, compared
                // as a string against CharacterId.
                if (myTeam.teamMember[i].roleID != -1 && myTeam.teamMember[i].roleID.ToString() != RoleCharacter.GetInstance().CharacterId)
                {
                    ASteinCharacterBase chara = SteinCharacterManager.GetInstance().FindCharacter(0, myTeam.teamMember[i].roleID.ToString());
                    if (chara != null)
                    {
                        SteinCharacterManager.GetInstance().UpdateOneSprite(chara);
                    }
                }
            }
        }

		for(int i=0; i<mMemberTable.container.Count; i++)
		{
			GameObject person = mMemberTable.container.GetItem(i).gameObject;
			// Every row gets a double-click handler (LockPosition) and a click handler
			// (TeamOperation).
			UIEventListener.Get(person).onDoubleClick = LockPosition;
			UIEventListener.Get(person).onClick = TeamOperation;
			MemberTemplate temp = person.GetComponent<MemberTemplate>();		
		}

		// Re-evaluates the leader-only auto-join control after every redraw of the own-team tab.
		RefreshJoinConfirmState();
	}
	
	private void OnClickMy(GameObject go)
	{
		// When not in a team, the toggle is forced back to Find Team and message 431 is shown for
		// 3 seconds.
		if(isInTeam==false)
		{
			mCreateTeamToggle.value = true;
			AlertHelper.Text(ManualLangCommon.GetString(431),3.0f);
		}
	}
	
	public void UpdateTeam()
	{
		// Resets the filter to type 1 with header string 419, moves the highlight to match, and
		// requests a fresh list.
		targetType = 1;
		mTypeName.text = ManualLangCommon.GetString(419);
		for(int i=0; i<FilList.Count;i++)
		{
			if(FilList[i].targetType == targetType){ NGUITools.SetActive(FilList[i].mSelectedBg.gameObject,true);}
			if(FilList[i].targetType!=targetType){NGUITools.SetActive(FilList[i].mSelectedBg.gameObject,false);}
		}
        SendTeamListReq();
	}
	
	public void CreateOrJoinTeam()
	{
		// OnShowMy then overwrites isInTeam from TeamlistManager.mInTeam, so the manager's value
		// is the one that remains.
		isInTeam = true;
		myTeam = TeamlistManager.GetInstance().MyTeam;

		OnShowMy();
		mCreateTeamToggle.value = false;
		mMyTeamToggle.value = true;
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		
		// The containers must already be filled by OnPostWidgetAssemble. The member table starts
		// with MemberTemplate, and OnShowMy may replace it with MemberTemplate2.
		TeamTemplate teamItenTemplate = SteinGeneralUtils.EnsureComponent<TeamTemplate>(this.Module.LoadGameObject("TeamTemplate"));
		mTeamTable.SetPrefab(teamItenTemplate);
		OptionTemplate optionTemplate= SteinGeneralUtils.EnsureComponent<OptionTemplate>(this.Module.LoadGameObject("OptionTemplate"));
		mFilTable.SetPrefab(optionTemplate);
		MemberTemplate memberTemplate= SteinGeneralUtils.EnsureComponent<MemberTemplate>(this.Module.LoadGameObject("MemberTemplate"));
		mMemberTable.SetPrefab(memberTemplate);
		InstanceTemplate instanceTemplate= SteinGeneralUtils.EnsureComponent<InstanceTemplate>(this.Module.LoadGameObject("InstanceTemplate"));
		mInstanceTable.SetPrefab(instanceTemplate);

		TeamAttrItem attrTemplate= SteinGeneralUtils.EnsureComponent<TeamAttrItem>(this.Module.LoadGameObject("TeamAttrItem"));
		mTeamAttrContainer.SetPrefab(attrTemplate);

		TeamRelationItem relTemplate = SteinGeneralUtils.EnsureComponent<TeamRelationItem>(this.Module.LoadGameObject("TeamRelationItem"));
		mTeamRelationContainer.SetPrefab(relTemplate);
	}
	
	private void LockPosition(GameObject go)
	{
	}
	
	private void TeamOperation(GameObject go)
	{
        // A row carries either MemberTemplate or MemberTemplate2 depending on the prefab OnShowMy
        // chose, so both are tried.
        MemberTemplate template = go.GetComponent<MemberTemplate>();
        if (template == null)
        {
            MemberTemplate2 template2 = go.GetComponent<MemberTemplate2>();
            DoTeamOperation(template2.roleID);
        }
        else
        {
            DoTeamOperation(template.roleID);
        }	
	}

    private void DoTeamOperation(int roleID)
    {
        int leaderID = 0;
        TeamlistManager.TeamMemberInfo tempPlayer = null;
        // A single pass records the leader's roleID and the member matching the clicked roleID.
        for (int i = 0; i < myTeam.teamMember.Count; i++)
        {
            if (myTeam.teamMember[i].isLeader == true)
            {
                leaderID = myTeam.teamMember[i].roleID;
            }
            if (myTeam.teamMember[i].roleID == roleID)
            {
                tempPlayer = myTeam.teamMember[i];
            }
        }

        // Nothing happens for an empty slot (-1) or for the local player's own row.
        if (roleID != -1 && roleID.ToString() != RoleCharacter.GetInstance().CharacterId)
        {
            PlayerOperationInfo info = PlayerOperationInfo.GetInstance();
            Vector3 screenPos = new Vector3(0, 0, 0);

            // The only difference between the two branches is the fixed value passed to SetInfo,
            // chosen by whether the local player is the leader. The screen position is always
            // zero.
            if (leaderID.ToString() == RoleCharacter.GetInstance().CharacterId)
            {
                info.SetInfo(tempPlayer.roleID, tempPlayer.memberName, string.Empty, tempPlayer.headID.ToString(), tempPlayer.memberLevel, tempPlayer.career, 3245109, screenPos, null);
            }
            else
            {
                info.SetInfo(tempPlayer.roleID, tempPlayer.memberName, string.Empty, tempPlayer.headID.ToString(), tempPlayer.memberLevel, tempPlayer.career, 19922997, screenPos, null);
            }
            // Opens the role-head module with the operation info set just above.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 22, true);
        }
    }
	
	private void SendTeamListReq()
	{
		ProtoTeam.C2601_TeamListReqMessage teamListReq = new ProtoTeam.C2601_TeamListReqMessage();
		// The request combines the panel's targetType with the manager's teamTargetID, which
		// OnClickFil resets to 0.
		teamListReq.targetType = targetType;
		teamListReq.targetId = TeamlistManager.GetInstance().teamTargetID;
		Notification msg = GameServerHelper.GetInstance().GetMessage(2601);
		msg.SetData<ProtoTeam.C2601_TeamListReqMessage>(teamListReq);
		GameServerHelper.GetInstance().SendMessage(msg);
	}

	public void ShowMyTeam()
	{
		// Refreshes the own-team tab from TeamlistManager.MyTeam.
		myTeam = TeamlistManager.GetInstance().MyTeam;
		OnShowMy();
	}
	
	#region override methods
	public override string DefaultLayer
	{
		get
		{
			return "main";
		}
	}
	
	public override string Displayer
	{
		get{ return "Main"; }
	}
	
	public override bool FullScreen
	{
		get
		{
			// A full-screen panel on the "main" layer.
			return true;
		}
	}
	
	public override void OnCloseComplete ()
	{
		base.OnCloseComplete();

		// Member rows are cleared on close, so OnShowMy rebuilds them on the next open.
		mMemberTable.container.Clear();
		
		// When the simple quest UI is open, its team panel is shown again after this panel closes.
		QuestUI ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE) as QuestUI;
		if (ui!= null)
		{
			ui.ShowTeamPanel();
		}
	}
	
	public override void OnStop (object param = null)
	{
	}
	#endregion
	
	// handle button click events
	public void OnClickCreate()
	{
		// In a team, message 432 is shown. Otherwise team UI 1 opens, which is the same UI
		// OnTargetSelectClick opens.
		PlayButtonEffect(mCreateBtn);
		
		UIFuncAudioManager.GetInstance().Play(202);
		if(isInTeam)
			AlertHelper.Text(ManualLangCommon.GetString(432),3.0f);
		else if(isInTeam==false)
			SteinModuleManager.GetInstance ().OpenUI (XBModuleDefine.DefineTeam.MODULE_ID, 1);
		
	}
	
	public void OnClickClose()
	{
		// Closes UI 0 of the team module.
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTeam.MODULE_ID, 0, null);
	}
	
	public void OnClickRefresh()
	{
		PlayButtonEffect(mRefreshBtn);
		
		UIFuncAudioManager.GetInstance().Play(202);
			// Requests the list again with the current filter type and target id.
			SendTeamListReq();
	}
	
	public void OnClickLeave()
	{
		PlayButtonEffect(mLeaveBtn);
		
		UIFuncAudioManager.GetInstance().Play(202);
		
		// The leave request is sent only from the confirm callback; the cancel callback is null,
		// so cancelling just closes the alert.
		AlertHelper.openAlert 
		(
			ManualLangCommon.GetString(60110),
			ManualLangCommon.GetString(441), 
			ManualLangCommon.GetString(12004),
			this.OnClickConfirm, 
			ManualLangCommon.GetString(12005), 
			null
			);
	}
	
	public void OnClickInvite()
	{
		PlayButtonEffect(mInviteBtn);
		
		UIFuncAudioManager.GetInstance().Play(202);
		
		// The invite panel request carries no fields.
		ProtoTeam.C2613_TeamInviteFriendPanelReqMessage req = new ProtoTeam.C2613_TeamInviteFriendPanelReqMessage ();
		Notification msg = GameServerHelper.GetInstance ().GetMessage (2613);
		msg.SetData<ProtoTeam.C2613_TeamInviteFriendPanelReqMessage>(req);
		GameServerHelper.GetInstance ().SendMessage (msg);
	}
	
	public void OnClickRecruit()
	{
		PlayButtonEffect(mRecruitBtn);
		
		UIFuncAudioManager.GetInstance().Play(202);
		
		// The recruit request carries no fields.
		ProtoTeam.C2612_TeamRecruitReqMessage req = new ProtoTeam.C2612_TeamRecruitReqMessage ();
		Notification msg = GameServerHelper.GetInstance ().GetMessage (2612);
		msg.SetData<ProtoTeam.C2612_TeamRecruitReqMessage>(req);
		GameServerHelper.GetInstance ().SendMessage (msg);
	}
	
	public void OnClickInviteMsdk()
	{
		
	}
	
	
	public void OnClickConfirm (object pObj)
	{
		// pObj is ignored; confirming always sends the leave request.
		SendLeaveReq();
	}
	
	private void SendLeaveReq()
	{
		ProtoTeam.C2603_TeamLeaveReqMessage createReq = new ProtoTeam.C2603_TeamLeaveReqMessage();
		Notification msg = GameServerHelper.GetInstance().GetMessage(2603);
		msg.SetData<ProtoTeam.C2603_TeamLeaveReqMessage>(createReq);
		GameServerHelper.GetInstance().SendMessage(msg);
	}
	public void SelfLeave()
	{
		// Only local state changes here: the flag and the tabs. Neither list is re-requested.
		isInTeam = false;
		mCreateTeamToggle.value = true;
		mMyTeamToggle.value = false;
		
	}
	
	private void PlayButtonEffect(UIButton btn)
	{
	}
	
	public void OnCloseOption()
	{
		NGUITools.SetActive(mFilTween, false);
	}
	
	public void OnCloseInstanceOption()
	{
		NGUITools.SetActive(mInstanceTween, false);
	}

	public void ShowTeamApply()
	{
		// The badge shows the number of pending team invite messages and is hidden when there are
		// none.
		List<MessageSystemDataBase> messageList = MessageSystemManager.GetInstance().GetTeamInviteMessageList();
		if (messageList.Count > 0)
		{
			mTeamApplyNum.text = messageList.Count.ToString();
			mTeamApplyObj.SetActive(true);
		}
		else
		{
			mTeamApplyObj.SetActive(false);
		}
	}

	void OnTeamApplyClick(GameObject obj)
	{
		// The badge is hidden before the message list is read, and the message UI opens only if
		// there is at least one message.
		mTeamApplyObj.SetActive(false);
		List<MessageSystemDataBase> messageList = MessageSystemManager.GetInstance().GetTeamInviteMessageList();
		if (messageList.Count > 0)
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMessageSystem.MODULE_ID, 0, messageList);
		}
	}

	void OnTargetSelectClick(GameObject go)
	{
		UIFuncAudioManager.GetInstance().Play(202);

		// Opens team UI 1 to pick a target.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTeam.MODULE_ID, 1);
	}

	public void OnTeamAttrClick()
	{
		// The empty request asks for the attribute panel, which ShowTeamAttribute renders.
		ProtoTeam.C2620_TeamAttributesPanelReqMessage req = new ProtoTeam.C2620_TeamAttributesPanelReqMessage ();
		Notification msg = GameServerHelper.GetInstance ().GetMessage (2620);
		msg.SetData<ProtoTeam.C2620_TeamAttributesPanelReqMessage>(req);
		GameServerHelper.GetInstance ().SendMessage (msg);
	}

	public void OnTeamAttrBgClick()
	{
		NGUITools.SetActive(mTeamAttrObj, false);
	}

	public void ShowTeamAttribute(ProtoTeam.C2620_TeamAttributesPanelRespMessage message)
	{
		// The panel is hidden while it is rebuilt and shown again at the end.
		NGUITools.SetActive(mTeamAttrObj, false);
		// With no attribute items, the container is hidden and the NoAttr placeholder is shown
		// instead.
		if (message.attrItems.Count == 0)
		{
			mTeamAttrContainer.widgetGo.SetActive(false);
			mNoTeamAttrObj.SetActive(true);
		}
		else
		{
			mTeamAttrContainer.widgetGo.SetActive(true);
			mNoTeamAttrObj.SetActive(false);
			mTeamAttrContainer.SetContents(message.attrItems.ToArray());
			mTeamAttrContainer.container.Reposition();
		}

		// Counts members per relation value, skipping -1 slots; a relation outside 0..5 would not
		// fit this array.
		int[] relation = new int[6];
		TeamlistManager.TeamInfo team = TeamlistManager.GetInstance().mTeam;
		for (int i = 0; i < team.teamMember.Count; i++)
		{
			if (team.teamMember[i].roleID != -1)
			{
				relation[(int)team.teamMember[i].relation]++;
			}
		}
		List<object> list = new List<object>();
		// Index 0 is left out, so entries 1 to 5 go to the container in order. For example,
		// relations 1, 1 and 3 plus one empty slot give [2, 0, 1, 0, 0].
		for (int i = 1; i < relation.Length; i++)
		{
			list.Add(relation[i]);
		}
		mTeamRelationContainer.SetContents(list.ToArray());
		mTeamRelationContainer.container.Reposition();

		NGUITools.SetActive(mTeamAttrObj, true);
	}
    
	public void ChangeTargetID(int indexID)
	{
	    // 更新目标文本
		mCurrentTatgetLabel.text = TeamBaseManager.GetInstance().getTeamTargetNameByIndex(indexID);
        // The go button's label and visibility follow the target's type with the same type groups
        // that OnClickGoBtn acts on. Type 1 hides the button, and types not listed leave it
        // unchanged.
        TeamBaseManager.TeamBaseInfo temp = TeamBaseManager.GetInstance().GetTeamInfoByIndexID(indexID);

        // 更新目标点击配置
        switch (temp.targetType)
        {
            case 1:
                NGUITools.SetActive(mInstanceBg.gameObject, false);
                break;
            case 2:
            case 8:
                // 副本
                mGoName.text = ManualLangCommon.GetString(1001095);
                NGUITools.SetActive(mInstanceBg.gameObject, true);
                break;
            case 3:
                // 活动
                mGoName.text = ManualLangCommon.GetString(1001096);
                NGUITools.SetActive(mInstanceBg.gameObject, true);
                break;
            case 4:
            case 5:
                // 多人竞技场
                mGoName.text = ManualLangCommon.GetString(1001097);
                NGUITools.SetActive(mInstanceBg.gameObject, true);
                break;
            case 7:
                // 体育赛事
                mGoName.text = ManualLangCommon.GetString(1001098);
                NGUITools.SetActive(mInstanceBg.gameObject, true);
                break;
        }
    }


}

/// <summary>
/// 队伍属性
/// </summary>
public class TeamAttrItem : ASUIItemBase
{
	/// <summary>
	/// The label is found by the child name "Label" during assembly.
	/// </summary>
	private UILabel mAttrLabel;
	
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);

		switch (widget.widgetGo.name)
		{
		case "Label":
			mAttrLabel = (widget as SUILableWidget).lable;
			break;
		}
	}
	
	public override void SetContentImpl(object content)
	{
		ProtoCommon.AttriTypeValueItem item = content as ProtoCommon.AttriTypeValueItem;
		// content must be an AttriTypeValueItem. The attribute's name and value are shown as "name
		// +value", so a value of 30 shows as "+30" after the name.
		mAttrLabel.text = string.Format("{0} +{1}", XBActorCommon.PropertyDefine.GetAttName(item.attriType), item.attriValue);
	}
}
