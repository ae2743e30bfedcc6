/*
 * A list row that shows one candidate from the master/apprentice list and sends requests about
 * that candidate. OnPostWidgetAssemble stores each child widget by its GameObject name.
 * SetContentImpl then fills those widgets from a MasterApprenticeItem, or blanks them when the
 * content is null, and keeps the item in mRequest so the click handlers can send requests for its
 * roleId. A circular avatar child is created the first time it is needed and destroyed in
 * OnRemove. The button text and the apply request's type both come from MasterManager.mListType.
 */
using UnityEngine;
using Albenor.Commons.Network;

using ProtoMaster;
using ProtoTitle;
using ProtoLook;

public class MasterListTemplate : ASUIItemBase {

	private GameObject mHead;
	private AvatarComponent mRoleIcon;
	private UIIcon mIcon;
	private UILabel mLevelLabel;
	private UILabel mNameLabel;
	private UISprite mCampIcon;

	private UILabel mIntroLabel;
	private UILabel mSexLabel;
	private UILabel mTimeLabel;
	private UILabel mMasterLevelLabel;

	private GameObject mBtn;
	private UILabel mBtnLabel;

	private GameObject mRequesting;

	public MasterApprenticeItem mRequest;

	public MasterListTemplate() {}

	/// <summary>
	/// Names that are not listed are ignored, so a renamed or missing widget leaves its field null,
	/// and SetContentImpl uses these fields without null checks.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget) {
		base.OnPostWidgetAssemble(widget);

		switch(widget.widgetGo.name) {
			case "Head": mHead = widget.widgetGo; break;
			case "Icon": mIcon = widget.widgetGo.GetComponent<UIIcon>(); break;
			case "Level": mLevelLabel = widget.widgetGo.GetComponent<UILabel>(); break;
			case "Name": mNameLabel = widget.widgetGo.GetComponent<UILabel>(); break;
			case "Camp": mCampIcon = widget.widgetGo.GetComponent<UISprite>(); break;
			case "Intro": mIntroLabel = widget.widgetGo.GetComponent<UILabel>(); break;
			case "Sex": mSexLabel = widget.widgetGo.GetComponent<UILabel>(); break;
			case "Time": mTimeLabel = widget.widgetGo.GetComponent<UILabel>(); break;
			case "MasterLevel": mMasterLevelLabel = widget.widgetGo.GetComponent<UILabel>(); break;
			case "Btn": mBtn = widget.widgetGo; break;
			case "BtnLabel": mBtnLabel = widget.widgetGo.GetComponent<UILabel>(); break;
			case "Requesting": mRequesting = widget.widgetGo; break;
		}
	}

	/// <summary>
	/// Deactivates, detaches and destroys the avatar built in SetContentImpl, then clears the
	/// reference so a reused row builds a new one.
	/// </summary>
	public override void OnRemove() {
		base.OnRemove();
		if(mRoleIcon != null) {
			Transform obj = mRoleIcon.transform;

			obj.gameObject.SetActive(false);

			obj.parent = null;
			GameObject.Destroy(obj.gameObject);

			mRoleIcon = null;
		}
	}

	public override void SetContentImpl(object content) {
		//无数据时
		if(content == null) {
			mRequest = null;
			mHead.SetActive(false);

			mNameLabel.text = string.Empty;
			mCampIcon.gameObject.SetActive(false);

			mSexLabel.text = string.Empty;
			mTimeLabel.text = string.Empty;
			mIntroLabel.text = string.Empty;
			mMasterLevelLabel.text = string.Empty;

			mBtn.SetActive(false);

			mRequesting.SetActive(false);

			mRoleIcon = null;
			return;
		}

		// The content must be a MasterApprenticeItem, because the `as` cast leaves mRequest null
		// for any other type.
		mRequest = content as MasterApprenticeItem;
		mHead.SetActive(true);

		//头像
		mNameLabel.text = mRequest.name;

		mLevelLabel.text = "" + mRequest.level;

		//阵营
		mCampIcon.gameObject.SetActive(false);

		//头像
		CommonTools.SetCareerHead(mIcon.transform.GetComponent<UIIcon>(), mRequest.career, mRequest.headIcon);
		// The avatar is instantiated from the Resources prefab as a sibling of the icon, only once
		// per row, and is reused on later refreshes.
		if(mRoleIcon == null) {
			GameObject avatarHeadPrefab = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
			mRoleIcon = NGUITools.AddChild(mIcon.transform.parent.gameObject, avatarHeadPrefab).GetComponent<AvatarComponent>();
		}
		// On a reused row, BreakCallBack is called on the existing avatar before DateSet registers
		// the callback for this roleId.
		if(mRoleIcon != null) {
			mRoleIcon.BreakCallBack();
		}
		// On success the avatar is shown at the icon sprite's size, one depth above the icon, and
		// the plain icon is hidden. On failure the career head set just above stays visible.
		mRoleIcon.DateSet(mRequest.roleId.ToString(),(isSuccess)=>
		{
			if(isSuccess)
			{
				mRoleIcon.gameObject.SetActive(true);
				mRoleIcon.SetSize(mIcon.UISprite.width,mIcon.UISprite.height).SetDepth(mIcon.GetComponent<UIWidget>().depth+1);
				mIcon.gameObject.SetActive(false);
			}
			else
			{
				mRoleIcon.gameObject.SetActive(false);
				mIcon.gameObject.SetActive(true);
			}
		});

		//性别
		mSexLabel.text = CommonTools.GetSexText(mRequest.sex);

		//在线
		mTimeLabel.text = MasterManager.GetInstance().GetPlayTimeText(mRequest.activeTime);

		//内容
		if(mRequest.signature.Length > 20) {
			mIntroLabel.text = CommonTools.General_Black + mRequest.signature.Substring(0, 18) + "...";
		}
		else {
			mIntroLabel.text = CommonTools.General_Black + mRequest.signature;
		}
		// An unknown teacherLevel gives a null item and an empty label.
		MasterMoralityTitleItem item = MasterManager.GetInstance().GetMorality(mRequest.teacherLevel);
		mMasterLevelLabel.text = item != null ? item.teacherName : string.Empty;

		mBtn.SetActive(true);
		// mListType 0 selects string 26933 and any other value selects 26934. OnClickBtn sends the
		// same value as the request type.
		mBtnLabel.text = ManualLangCommon.GetString(MasterManager.GetInstance().mListType == 0 ? 26933 : 26934);

		mRequesting.SetActive(false);
	}

	/// <summary>
	/// Sends request 2944 with the current list type and this row's roleId, and does nothing on an
	/// empty row.
	/// </summary>
	public void OnClickBtn() {
		if(mRequest == null) {
			return;
		}

		C2944_MasterApprenticeApplyReqMessage body = new C2944_MasterApprenticeApplyReqMessage();
		Notification notification = GameServerHelper.GetInstance().GetMessage(2944);

		body.type = MasterManager.GetInstance().mListType;
		body.roleId = mRequest.roleId;

		notification.SetData<C2944_MasterApprenticeApplyReqMessage>(body);
		GameServerHelper.GetInstance().SendMessage(notification);
	}

	/// <summary>
	/// Stores the row's roleId in PlayerOperationInfo, then sends look-role request 1510 for that
	/// id.
	/// </summary>
	public void OnClickHead() {
		PlayerOperationInfo.GetInstance().m_pID = mRequest.roleId;
		
		var request = new C1510_LookRoleReqMessage();
		
		request.targetId = mRequest.roleId;
		
		var n2 = GameServerHelper.GetInstance().GetMessage(1510);
		
		n2.SetData<C1510_LookRoleReqMessage>(request);
		GameServerHelper.GetInstance().SendMessage(n2);
	}

	/// <summary>
	/// Hides only the action button and leaves mRequesting unchanged.
	/// </summary>
	public void RefreshRequesting() {
		mBtn.SetActive(false);
	}
}
