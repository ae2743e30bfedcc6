/*
 * Shows the relationship-upgrade panel for FriendManager's current friend and sends 1218
 * relation-change requests. OnStart picks the layout: with no param it calls Refresh(0), otherwise
 * it stores the 1217 attribute response and refreshes with the friend's relationType. Refresh
 * switches on that type to set info and hint text, fill or clear the attribute list, and show or
 * hide the level-up and relieve buttons. Level-up sends add=true directly, while relieve first
 * opens a confirmation alert whose callback Relieve sends add=false; both close the panel right
 * after sending.
 */
using Albenor.Commons.Network;
using UnityEngine;

public class FriendAdvanceUI : ASteinUIBase
{
	private GameObject mLevelupBtn;

	private UILabel mLevelupLabel;

	private GameObject mReliveBtn;

	private ContainerWidget mContain;

	private UILabel mInfoLabel;

	private UILabel mHintLabel;

	private UITable mTable;

	private UILabel mTitleLabel;

	private ProtoFriend.C1217_FriendAttributeRespMessage mMsg1217;

	/// <summary>
	/// Holds the friend id as a string because the 1218 request's roleId is a string; each Refresh
	/// sets it.
	/// </summary>
	private string mRoleID;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "Contain":
			this.mContain = (widget as ContainerWidget);
			break;
		case "Info":
			this.mInfoLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Hint":
			this.mHintLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "LevelupBtn":
			this.mLevelupBtn = widget.widgetGo;
			this.mLevelupLabel = this.mLevelupBtn.transform.Find("Label").GetComponent<UILabel>();
			break;
		case "RelieveBtn":
		{
			this.mReliveBtn = widget.widgetGo;
			UILabel component = this.mReliveBtn.transform.Find("Label").GetComponent<UILabel>();
			// The relieve button text is set once here; Refresh never changes it.
			component.text = ManualLangCommon.GetString(26940, false);
			break;
		}
		case "Table":
			this.mTable = widget.widgetGo.GetComponent<UITable>();
			break;
		case "Title":
			this.mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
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

	public override void OnStart(object param = null)
	{
		if (param == null)
		{
			// Without a response only case 0 is shown, and that branch never reads mMsg1217.
			this.Refresh(0);
			return;
		}
		this.mMsg1217 = (param as ProtoFriend.C1217_FriendAttributeRespMessage);
		ProtoFriend.FriendPanelItem mCurFriend = FriendManager.GetInstance().mCurFriend;
		this.Refresh(mCurFriend.relationType);
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		GameObject go = base.Module.LoadGameObject("FriendAdvanceAttriTemplate");
		FriendAdvanceAttriTemplate prefab = SteinGeneralUtils.EnsureComponent<FriendAdvanceAttriTemplate>(go);
		this.mContain.SetPrefab(prefab);
	}

	public override void OnStop(object param = null)
	{
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
	}

	public void OnClickClose()
	{
		this.SelfClose(null);
	}

	public void OnClickLevelup()
	{
		ProtoFriend.C1218_FriendRelationChangeReqMessage c1218_FriendRelationChangeReqMessage = new ProtoFriend.C1218_FriendRelationChangeReqMessage();
		c1218_FriendRelationChangeReqMessage.roleId = this.mRoleID;
		c1218_FriendRelationChangeReqMessage.add = true;
		// The panel closes right after sending, without waiting for a reply.
		Notification message = GameServerHelper.GetInstance().GetMessage(1218);
		message.SetData<ProtoFriend.C1218_FriendRelationChangeReqMessage>(c1218_FriendRelationChangeReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
		this.SelfClose(null);
	}

	public void OnClickRelieve()
	{
		ProtoFriend.FriendPanelItem mCurFriend = FriendManager.GetInstance().mCurFriend;
		// The message names the friend and, for relationType 1, the sex-based type name, otherwise
		// string 26015.
		string text = string.Format(ManualLangCommon.GetString(26018, false), mCurFriend.baseItem.name, (mCurFriend.relationType == 1) ? this.GetTypeName(mCurFriend.baseItem.sex) : ManualLangCommon.GetString(26015, false));
		// Cancel passes a null callback, so only confirm reaches Relieve.
		AlertHelper.openAlert(ManualLangCommon.GetString(60110, false), text, ManualLangCommon.GetString(12004, false), new AlertDelegate(this.Relieve), ManualLangCommon.GetString(12005, false), null);
	}

	public void Relieve(object data)
	{
		ProtoFriend.C1218_FriendRelationChangeReqMessage c1218_FriendRelationChangeReqMessage = new ProtoFriend.C1218_FriendRelationChangeReqMessage();
		c1218_FriendRelationChangeReqMessage.roleId = this.mRoleID;
		c1218_FriendRelationChangeReqMessage.add = false;
		Notification message = GameServerHelper.GetInstance().GetMessage(1218);
		message.SetData<ProtoFriend.C1218_FriendRelationChangeReqMessage>(c1218_FriendRelationChangeReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
		this.SelfClose(null);
	}

	public void Refresh(int relationType)
	{
		ProtoFriend.FriendPanelItem mCurFriend = FriendManager.GetInstance().mCurFriend;
		// mRoleID comes from FriendManager's current friend, not from the 1217 message.
		this.mRoleID = mCurFriend.baseItem.id.ToString();
		switch (relationType)
		{
		// Types 0 and -1 share one layout: text only, an emptied attribute list, no title,
		// level-up shown and relieve hidden.
		case 0:
		case -1:
		{
			this.mInfoLabel.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(26019, false), mCurFriend.baseItem.name, this.GetTypeName(mCurFriend.baseItem.sex));
			// The hint has two lines: the open-level line, then 26022 with the remaining count
			// while mType1.leftNumber is above zero, or 26023 once none remain.
			if (FriendManager.GetInstance().mType1.leftNumber > 0)
			{
				this.mHintLabel.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(26020, false), FriendManager.GetInstance().mType1.openLevel, this.GetTypeName(mCurFriend.baseItem.sex)) + "\n" + string.Format(ManualLangCommon.GetString(26022, false), FriendManager.GetInstance().mType1.leftNumber, this.GetTypeName(mCurFriend.baseItem.sex));
			}
			else
			{
				this.mHintLabel.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(26020, false), FriendManager.GetInstance().mType1.openLevel, this.GetTypeName(mCurFriend.baseItem.sex)) + "\n" + string.Format(ManualLangCommon.GetString(26023, false), this.GetTypeName(mCurFriend.baseItem.sex));
			}
			// The hint sits at y=30 in this layout and at y=0 for types 1 and 2, keeping its x and
			// z.
			this.mHintLabel.transform.localPosition = new Vector3(this.mHintLabel.transform.localPosition.x, 30f, this.mHintLabel.transform.localPosition.z);
			this.mContain.container.Clear();
			this.mTitleLabel.gameObject.SetActive(false);
			this.mLevelupBtn.SetActive(true);
			// When SDKConnecterRoot.sIsTW is set, the sex-based type name is appended to the
			// level-up label.
			if (SDKConnecterRoot.sIsTW)
			{
				this.mLevelupLabel.text = ManualLangCommon.GetString(26017, false) + this.GetTypeName(mCurFriend.baseItem.sex);
			}
			else
			{
				this.mLevelupLabel.text = ManualLangCommon.GetString(26017, false);
			}
			this.mReliveBtn.SetActive(false);
			break;
		}
		// Type 1 uses mType2's limits and needs mMsg1217 to fill the attribute list.
		case 1:
			this.mInfoLabel.text = string.Empty;
			if (FriendManager.GetInstance().mType2.leftNumber > 0)
			{
				this.mHintLabel.text = string.Format(ManualLangCommon.GetString(1001147, false), FriendManager.GetInstance().mType2.openLevel, FriendManager.GetInstance().mType2.leftNumber);
			}
			else
			{
				this.mHintLabel.text = string.Format(ManualLangCommon.GetString(1001148, false), FriendManager.GetInstance().mType2.openLevel);
			}
			this.mHintLabel.transform.localPosition = new Vector3(this.mHintLabel.transform.localPosition.x, 0f, this.mHintLabel.transform.localPosition.z);
			this.mContain.SetContents(this.mMsg1217.items.ToArray(), -1);
			this.mContain.container.Reposition();
			this.mTitleLabel.gameObject.SetActive(true);
			this.mTitleLabel.text = ManualLangCommon.GetString(26025, false);
			this.mLevelupBtn.SetActive(true);
			this.mLevelupLabel.text = ManualLangCommon.GetString(1001149, false);
			this.mReliveBtn.SetActive(true);
			break;
		case 2:
			this.mInfoLabel.text = string.Empty;
			this.mHintLabel.text = ManualLangCommon.GetString(26033, false);
			this.mContain.SetContents(this.mMsg1217.items.ToArray(), -1);
			this.mContain.container.Reposition();
			this.mTitleLabel.gameObject.SetActive(true);
			// The title depends only on the first item's attriChanged: 0 picks 26026 and any other
			// value 26025, so items must be non-empty here.
			if (this.mMsg1217.items[0].attriChanged == 0)
			{
				this.mTitleLabel.text = ManualLangCommon.GetString(26026, false);
			}
			else
			{
				this.mTitleLabel.text = ManualLangCommon.GetString(26025, false);
			}
			this.mLevelupBtn.SetActive(false);
			this.mReliveBtn.SetActive(true);
			break;
		}
		// Enabling the table and setting repositionNow lays it out again after the rows and texts
		// changed above.
		this.mTable.enabled = true;
		this.mTable.Reposition();
		this.mTable.repositionNow = true;
	}

	private string GetTypeName(int sex)
	{
		// Sex 1 maps to string 26013; every other value, including 0, maps to 26014.
		return ManualLangCommon.GetString((sex == 1) ? 26013 : 26014, false);
	}
}
