/*
 * Shows the carnival practice reward page: title buttons, one of two detail panels, a description,
 * a battle-score line and a 3D preview. OnStart only stores the C2856 response. OnOpenComplete
 * fills the titles and selects the first, which sends a 2857 request. Detail data arrives through
 * RefreshRewardPracticeItemDetail (C2857, first panel) and RefreshRewardPracticeItemDetail1
 * (C2858, second panel). Claim results arrive through RefreshRewardPracticeReward, which updates
 * the rows and the title's red point.
 */
using System;
using System.Collections.Generic;
using ProtoCommon;
using ProtoMarket;
using Albenor.Commons.Network;
using UnityEngine;

public class CarnivaRewardPracticeUI : ASteinUIBase
{
	private ProtoMarket.C2856_PracticeDetailRespMessage mMsgC2856;

	private GameObject mReachPanel;

	private GameObject mReachPanel1;

	private ContainerWidget mBtnContainer;

	private ContainerWidget mReachContain;

	private ContainerWidget mReachContain1;

	private UIScrollView mScrollview;

	private UIScrollView mRCScrollview;

	private UIScrollView mRCScrollview1;

	private UILabel mDis;

	private UILabel mTimer;

	private UILabel mNameStr;

	private UISprite mNameBg;

	private UILabel mBattleScore;

	private UI3DCharacterRotate characterRotate;

	private UITexture modelTexture;

	private UIRenderPreviewModel txChar;

	private ContainerWidget TableContain;

	private UILabel mNumDay;

	public override string DefaultLayer => "main";

	public override string Displayer => "Main";

	public override int[] BackBgUI => new int[2] { 62, 3 };

	public override bool FullScreen
	{
		get
		{
			return true;
		}
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (((UnityEngine.Object)(object)widget.widgetGo).name)
		{
		case "ReachPanel":
			mReachPanel = widget.widgetGo;
			break;
		case "ReachContain":
			mReachContain = widget as ContainerWidget;
			mReachContain.SetPrefab(SteinGeneralUtils.EnsureComponent<CarnivalRewardPracticeDetailItem>(base.Module.LoadGameObject("CarnivalRewardPracticeDetailItem")));
			mRCScrollview = mReachContain.widgetGo.transform.parent.GetComponent<UIScrollView>();
			break;
		case "ReachPanel1":
			mReachPanel1 = widget.widgetGo;
			// Hidden at assembly, so only the first panel shows until RefreshRewardTitle chooses a
			// panel.
			mReachPanel1.SetActive(false);
			break;
		case "ReachContain1":
			mReachContain1 = widget as ContainerWidget;
			mReachContain1.SetPrefab(SteinGeneralUtils.EnsureComponent<CarnivalRewardPracticeDetailItem1>(base.Module.LoadGameObject("CarnivalRewardPracticeDetailItem1")));
			mRCScrollview1 = mReachContain1.widgetGo.transform.parent.GetComponent<UIScrollView>();
			break;
		case "BtnGrid":
			mBtnContainer = widget as ContainerWidget;
			mBtnContainer.SetPrefab(SteinGeneralUtils.EnsureComponent<CarnivaRewardPracticeItem>(base.Module.LoadGameObject("CarnivaRewardPracticeItem")));
			mScrollview = mBtnContainer.widgetGo.transform.parent.GetComponent<UIScrollView>();
			break;
		case "Rolecharacter_rotate":
			characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
			break;
		case "Model_texture":
			modelTexture = widget.widgetGo.GetComponent<UITexture>();
			break;
		case "Dis":
			mDis = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "NumDay":
			mNumDay = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "NameStr":
			mNameStr = widget.widgetGo.GetComponent<UILabel>();
			mNameBg = widget.widgetGo.transform.Find("Sprite").GetComponent<UISprite>();
			break;
		case "zhanli":
			mBattleScore = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "getTimer":
			mTimer = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

	public override void OnStart(object param = null)
	{
		// Only stored here; the lists are built in OnOpenComplete. A param of any other type
		// leaves the field null.
		mMsgC2856 = param as ProtoMarket.C2856_PracticeDetailRespMessage;
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		mBtnContainer.SetContents(mMsgC2856.practiceTitleItems.ToArray());
mBtnContainer.container.Reposition();
		// Needs at least one title. Description and battle score stay blank until a detail
		// response fills them.
		RefreshRewardTitle(mMsgC2856.practiceTitleItems[0].itemId);
		mDis.text = string.Empty;
		if (mMsgC2856.remainTime > 0)
		{
			// remainTime is integer-divided by 60 before formatting; zero or less shows string
			// 95186 instead.
			mNumDay.text = string.Format(ManualLangCommon.GetString(95185), CommonTools.ConvertToHMS7(mMsgC2856.remainTime / 60));
		}
		else
		{
			mNumDay.text = ManualLangCommon.GetString(95186);
		}
		mBattleScore.text = string.Empty;
	}

	public override void OnStop(object param = null)
	{
		mBtnContainer.container.Clear();
		mReachContain.container.Clear();
		// Clears every container so the next opening builds them afresh.
		mReachContain1.container.Clear();
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		if (txChar != null)
		{
			UIRenderTextureMngr.Instance().RemoveUnit(txChar);
			txChar = null;
		}
	}

	public void OnClickClose()
	{
		SelfClose();
	}

	/// <summary>
	/// An itemId of 3 shows the second panel, and any other id shows the first. The matching title
	/// is then highlighted and a 2857 request is sent with the page's marketId and that itemId;
	/// other titles are unhighlighted.
	/// </summary>
	public void RefreshRewardTitle(int itemId)
	{
		if (itemId != 3)
		{
			mReachPanel1.SetActive(false);
			mReachPanel.SetActive(true);
		}
		else
		{
			mReachPanel.SetActive(false);
			mReachPanel1.SetActive(true);
		}
		int count = mBtnContainer.container.Count;
		for (int i = 0; i < count; i++)
		{
			CarnivaRewardPracticeItem carnivaRewardPracticeItem = mBtnContainer.container.GetItem(i) as CarnivaRewardPracticeItem;
			if (carnivaRewardPracticeItem.mReach.itemId == itemId)
			{
				carnivaRewardPracticeItem.SetBtn(1);
				ProtoMarket.C2857_PracticeItemDetailReqMessage content = new ProtoMarket.C2857_PracticeItemDetailReqMessage();
				Notification message = GameServerHelper.GetInstance().GetMessage(2857);
				content.marketId = mMsgC2856.baseItem.marketId;
				content.itemId = itemId;
				message.SetData(content);
				GameServerHelper.GetInstance().SendMessage(message);
			}
			else
			{
				carnivaRewardPracticeItem.SetBtn(0);
			}
		}
	}

	/// <summary>
	/// Fills the first panel from a C2857 response, scrolled to the top, and gives each row the
	/// itemId and marketId it needs for its claim. It then loads the preview and writes "typeName:
	/// roleValue" as the battle score. The description comes from string 62001 with five arguments
	/// in this order: typeName, valueDesc, rankDesc, rewardDesc, rewardName.
	/// </summary>
	public void RefreshRewardPracticeItemDetail(object param)
	{
		ProtoMarket.C2857_PracticeItemDetailRespMessage message = param as ProtoMarket.C2857_PracticeItemDetailRespMessage;
		mRCScrollview.SetDragAmount(0f, 0f);
		mRCScrollview.EnableDrag(true);
		mReachContain.container.Clear();
		mReachContain.SetContents(message.items.ToArray());
mReachContain.container.Reposition();
		int count = mReachContain.container.Count;
		for (int i = 0; i < count; i++)
		{
			CarnivalRewardPracticeDetailItem carnivalRewardPracticeDetailItem = mReachContain.container.GetItem(i) as CarnivalRewardPracticeDetailItem;
			carnivalRewardPracticeDetailItem.setItemId(message.itemId, mMsgC2856.baseItem.marketId);
		}
		Load3DCharacter(message.shape.bipId, message.shape.items, message.shape.scale);
		mBattleScore.text = message.typeName + ": " + message.roleValue;
		mNameStr.text = message.rewardName;
		mNameStr.ProcessText();
		mNameStr.InitUpdate();
		// The label is processed before the background's anchors are reset, so the background is
		// laid out against the new text.
		mNameBg.ResetAnchors();
		mNameBg.InitUpdate();
		string @string = ManualLangCommon.GetString(62001);
		mDis.text = string.Format(@string, message.typeName, message.valueDesc, message.rankDesc, message.rewardDesc, message.rewardName);
	}

	/// <summary>
	/// Fills the second panel from a C2858 response and loads the preview. Each row gets a 1-based
	/// position through setIcon, so the third row receives 3; these rows get no itemId.
	/// </summary>
	public void RefreshRewardPracticeItemDetail1(object param)
	{
		ProtoMarket.C2858_PracticeGuildDetailRespMessage message = param as ProtoMarket.C2858_PracticeGuildDetailRespMessage;
		mRCScrollview1.SetDragAmount(0f, 0f);
		mRCScrollview1.EnableDrag(true);
		mReachContain1.container.Clear();
		mReachContain1.SetContents(message.items.ToArray());
mReachContain1.container.Reposition();
		Load3DCharacter(message.shape.bipId, message.shape.items, message.shape.scale);
		int count = mReachContain1.container.Count;
		for (int i = 0; i < count; i++)
		{
			CarnivalRewardPracticeDetailItem1 carnivalRewardPracticeDetailItem = mReachContain1.container.GetItem(i) as CarnivalRewardPracticeDetailItem1;
			carnivalRewardPracticeDetailItem.setIcon(i + 1);
		}
		mNameStr.text = message.rewardName;
		mNameStr.ProcessText();
		mNameStr.InitUpdate();
		mNameBg.ResetAnchors();
		mNameBg.InitUpdate();
	}

	/// <summary>
	/// Applies a C2859 claim response to the first panel. The row with the matching condId becomes
	/// state 2, takes the new num and shows button state 2. flag is set when any visited row is
	/// still in state 1. When no such row exists, the title's hint is cleared and its red point
	/// hidden.
	/// </summary>
	public void RefreshRewardPracticeReward(object param)
	{
		ProtoMarket.C2859_PracticeRewardRespMessage message = param as ProtoMarket.C2859_PracticeRewardRespMessage;
		int count = mReachContain.container.Count;
		bool flag = false;
		for (int i = 0; i < count; i++)
		{
			CarnivalRewardPracticeDetailItem carnivalRewardPracticeDetailItem = mReachContain.container.GetItem(i) as CarnivalRewardPracticeDetailItem;
			// The first row with a different itemId stops the scan, and rows after it are not
			// checked for condId or state 1.
			if (carnivalRewardPracticeDetailItem.itemId != message.itemId)
			{
				break;
			}
			if (carnivalRewardPracticeDetailItem.mReach.condId == message.condId)
			{
				carnivalRewardPracticeDetailItem.mReach.rewardState = 2;
				carnivalRewardPracticeDetailItem.mReach.num = message.num;
				carnivalRewardPracticeDetailItem.SetBtn(2);
			}
			if (carnivalRewardPracticeDetailItem.mReach.rewardState == 1)
			{
				flag = true;
			}
		}
		if (!flag)
		{
			count = mBtnContainer.container.Count;
			for (int j = 0; j < count; j++)
			{
				CarnivaRewardPracticeItem carnivaRewardPracticeItem = mBtnContainer.container.GetItem(j) as CarnivaRewardPracticeItem;
				if (carnivaRewardPracticeItem.mReach.itemId == message.itemId)
				{
					carnivaRewardPracticeItem.mReach.hint = false;
					carnivaRewardPracticeItem.RefreshView();
					break;
				}
			}
		}
	}

	/// <summary>
	/// Always releases the current preview first. A positive bipResId builds the model from that
	/// resource. Otherwise a role model is made with the list's Wing part set or added, and with no
	/// Wing part the method returns with no preview shown. Scale is bodySize / 14, so 14 gives 1
	/// and 7 gives 0.5; the position offset is fixed.
	/// </summary>
	private void Load3DCharacter(int bipResId, List<RoleOutwardItem> list, float bodySize)
	{
		if (txChar != null)
		{
			UIRenderTextureMngr.Instance().RemoveUnit(txChar);
			txChar = null;
		}
		SpriteProtoData spriteProtoData = null;
		if (bipResId > 0)
		{
			spriteProtoData = SpriteProtoData.Create(bipResId.ToString(), list, false);
		}
		else
		{
			// Only the first part whose partType equals "Wing" is used.
			RoleOutwardItem roleOutwardItem = list.Find((RoleOutwardItem o) => o.partType.Equals("Wing"));
			if (roleOutwardItem != null)
			{
				spriteProtoData = SpriteProtoData.CreateRoleProtoData();
				if (spriteProtoData.bodypartDic.ContainsKey("Wing"))
				{
					spriteProtoData.bodypartDic["Wing"] = roleOutwardItem.id.ToString();
				}
				else
				{
					spriteProtoData.bodypartDic.Add("Wing", roleOutwardItem.id.ToString());
				}
			}
			else
			{
				return;
			}
		}
		if (txChar == null)
		{
			txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteProtoData);
			txChar.Enable();
			modelTexture.mainTexture = txChar.texture;
			txChar.model.AnimIdle();
			txChar.model.transform.position -= new Vector3(0.3f, 0.5f, 41.8f);
			txChar.model.transform.localScale = Vector3.one;
			txChar.CreateShadow();
			RenderTextureUnit renderTextureUnit = RenderTextureMngr.Instance().Get(txChar.Name);
			renderTextureUnit.camera.orthographic = false;
			renderTextureUnit.camera.fieldOfView = 37f;
		}
		else
		{
			txChar.model.ChangeView(spriteProtoData.bipResName, spriteProtoData.bodypartDic);
		}
		txChar.model.SetModelScale(bodySize / 14f);
		characterRotate.target = txChar.model.transform;
		characterRotate.SetPerspectiveRotate();
		characterRotate.SetRotate(142f, 0f);
	}
}
