/*
 * Shows one carnival reach-reward page: a row of title buttons, a per-title list of day goals, a
 * progress bar with milestone reward icons placed along it, and a rotatable 3D preview model.
 * OnStart stores the C2852 response and fills the milestone container. OnOpenComplete fills the
 * titles, selects the first one, and sets the labels, the bar and the milestone positions.
 * Selecting a title sends a 2853 request, and C2853, C2854 and C2855 responses are applied through
 * RefreshDayDetail, RefreshReach and RefreshReachTotal. Claim responses edit roleReachCount,
 * reward states and hint flags inside the stored message, so later refreshes read those edited
 * values.
 */
using System;
using System.Collections.Generic;
using ProtoCommon;
using ProtoMarket;
using Albenor.Commons.Network;
using UnityEngine;

public class CarnivaRewardDetalUI : ASteinUIBase
{
	/// <summary>
	/// Response passed to OnStart; every later method reads it, and RefreshReach and
	/// RefreshProgressBar change its counts and hint flags in place.
	/// </summary>
	private ProtoMarket.C2852_ReachDayRespMessage mMsgC2852;

	private GameObject mReachPanel;

	private ContainerWidget mBtnContainer;

	private ContainerWidget mReachContain;

	private UIScrollView mScrollview;

	private UIScrollView mRCScrollview;

	private ContainerWidget mDisCountContain;

	private ProgressBarWidget mProgressBar;

	private UILabel mDis;

	private UILabel mNum;

	private UILabel mNameStr;

	private UISprite mNameBg;

	private UI3DCharacterRotate characterRotate;

	private UITexture modelTexture;

	private UIRenderPreviewModel txChar;

	private ContainerWidget TableContain;

	private UILabel mNumDay;

	private GameObject TxXx;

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
		// Widgets are matched by their GameObject name, and names not listed are ignored.
		// Containers get their item prefab here and keep the parent UIScrollView so scrolls can be
		// reset later.
		switch (((UnityEngine.Object)(object)widget.widgetGo).name)
		{
		case "ReachPanel":
			mReachPanel = widget.widgetGo;
			break;
		case "TxXx":
			TxXx = widget.widgetGo;
			break;
		case "ReachContain":
			mReachContain = widget as ContainerWidget;
			mReachContain.SetPrefab(SteinGeneralUtils.EnsureComponent<CarnivalRewardDayDetailItem>(base.Module.LoadGameObject("CarnivalRewardDayDetailItem")));
			mRCScrollview = mReachContain.widgetGo.transform.parent.GetComponent<UIScrollView>();
			break;
		case "BtnGrid":
			mBtnContainer = widget as ContainerWidget;
			mBtnContainer.SetPrefab(SteinGeneralUtils.EnsureComponent<CarnivalRewardTitleItem>(base.Module.LoadGameObject("CarnivaRewardTitleItem")));
			mScrollview = mBtnContainer.widgetGo.transform.parent.GetComponent<UIScrollView>();
			break;
		case "DiscountContain":
			mDisCountContain = widget as ContainerWidget;
// Turning the grid off keeps it from laying out the milestone items, whose x positions are set by
// setP instead.
mDisCountContain.GetComponent<UIGrid>().enabled = false;
			break;
		case "ProgressBar":
			mProgressBar = widget as ProgressBarWidget;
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
		case "Num":
			mNum = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "NameStr":
			mNameStr = widget.widgetGo.GetComponent<UILabel>();
			mNameBg = widget.widgetGo.transform.Find("Sprite").GetComponent<UISprite>();
			break;
		case "NumDay":
			mNumDay = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		// Uses mDisCountContain, so the DiscountContain widget must already have been assembled by
		// OnPostWidgetAssemble.
		CarnivaRewardProgressItem prefab = SteinGeneralUtils.EnsureComponent<CarnivaRewardProgressItem>(base.Module.LoadGameObject("CarnivaRewardDiscountTmp"));
		mDisCountContain.SetPrefab(prefab);
	}

	public override void OnStart(object param = null)
	{
		// param must be a C2852 response, or the field is null and the next line throws. Items are
		// created here so that setP can position them in OnOpenComplete.
		mMsgC2852 = param as ProtoMarket.C2852_ReachDayRespMessage;
		mDisCountContain.SetContents(mMsgC2852.reachRewardItems.ToArray());
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		mBtnContainer.SetContents(mMsgC2852.reachTitleItems.ToArray());
mBtnContainer.container.Reposition();
		// remainTime is integer-divided by 60 before formatting; zero or less shows string 95186
		// instead.
		if (mMsgC2852.remainTime > 0)
		{
			mNumDay.text = string.Format(ManualLangCommon.GetString(95185), CommonTools.ConvertToHMS7(mMsgC2852.remainTime / 60));
		}
		else
		{
			mNumDay.text = ManualLangCommon.GetString(95186);
		}
		mScrollview.SetDragAmount(0f, 0f);
		mScrollview.EnableDrag(true);
		// Selects the first title, which needs reachTitleItems to be non-empty, and sends its
		// detail request.
		RefreshRewardTitle(mMsgC2852.reachTitleItems[0].id);
		mDis.text = mMsgC2852.baseItem.desc;
		Load3DCharacter(mMsgC2852.baseItem.shape.bipId, mMsgC2852.baseItem.shape.items, mMsgC2852.baseItem.shape.scale);
		mNameStr.text = mMsgC2852.bipName;
		mNameStr.ProcessText();
		mNameStr.InitUpdate();
		mNameBg.ResetAnchors();
		mNameBg.InitUpdate();
		mNum.text = mMsgC2852.roleReachCount.ToString();
		ProgresscCount();
		setP();
	}

	/// <summary>
	/// Places each milestone icon along a 410-unit bar in proportion to its condValue, with the
	/// last item's condValue as the full length. For example, with a last condValue of 100, an item
	/// at 25 gives 25/100 = 0.25 and x = (int)(0.25 * 410) = 102. Each item also gets its index and
	/// the marketId it needs for its claim request, and its effect is refreshed.
	/// </summary>
	public void setP()
	{
		int num = 410;
		int count = mMsgC2852.reachRewardItems.Count;
		int num2 = mMsgC2852.reachRewardItems[count - 1].condValue;
		int x = 0;
		float num3 = 0f;
		for (int i = 0; i < count; i++)
		{
			CarnivaRewardProgressItem carnivaRewardProgressItem = mDisCountContain.container.GetItem(i) as CarnivaRewardProgressItem;
			num3 = (float)mMsgC2852.reachRewardItems[i].condValue * 1f / (float)num2;
			x = (int)(num3 * (float)num);
			carnivaRewardProgressItem.transform.localPosition = new Vector3(x, 0f, 0f);
			carnivaRewardProgressItem.index = i;
			carnivaRewardProgressItem.marketId = mMsgC2852.baseItem.marketId;
			carnivaRewardProgressItem.setViewContent();
		}
	}

	public override void OnStop(object param = null)
	{
		// Clears every item container so the next OnStart and OnOpenComplete build them afresh.
		mReachContain.container.Clear();
		mBtnContainer.container.Clear();
		mDisCountContain.container.Clear();
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		// The preview render unit is released and the field reset, so a reopened page builds a new
		// one in Load3DCharacter.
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
	/// Highlights the title whose id matches and sends a 2853 detail request for it with the page's
	/// marketId; every other title is unhighlighted. A duplicated id would send one request per
	/// match.
	/// </summary>
	public void RefreshRewardTitle(int id)
	{
		int count = mBtnContainer.container.Count;
		for (int i = 0; i < count; i++)
		{
			CarnivalRewardTitleItem carnivalRewardTitleItem = mBtnContainer.container.GetItem(i) as CarnivalRewardTitleItem;
			if (carnivalRewardTitleItem.mReach.id == id)
			{
				carnivalRewardTitleItem.SetBtn(1);
				ProtoMarket.C2853_ReachDetailReqMessage content = new ProtoMarket.C2853_ReachDetailReqMessage();
				Notification message = GameServerHelper.GetInstance().GetMessage(2853);
				content.marketId = mMsgC2852.baseItem.marketId;
				content.id = id;
				message.SetData(content);
				GameServerHelper.GetInstance().SendMessage(message);
			}
			else
			{
				carnivalRewardTitleItem.SetBtn(0);
			}
		}
	}

	/// <summary>
	/// Counts one more reached goal, then sets the bar to roleReachCount over the last reward's
	/// condValue. For example, 9 becomes 10, and with a final condValue of 20 the bar shows 0.5.
	/// RefreshReach calls it once per matched claim.
	/// </summary>
	public void RefreshProgressBar()
	{
		int index = mMsgC2852.reachRewardItems.Count - 1;
		mMsgC2852.roleReachCount++;
		float num = ((float)mMsgC2852.roleReachCount * 1f / (float)mMsgC2852.reachRewardItems[index].condValue);
		mProgressBar.Value = num;
		mNum.text = mMsgC2852.roleReachCount.ToString();
	}

	/// <summary>
	/// Same ratio as RefreshProgressBar but without the increment, for the first display; it also
	/// hides TxXx.
	/// </summary>
	private void ProgresscCount()
	{
		int index = mMsgC2852.reachRewardItems.Count - 1;
		float num = ((float)mMsgC2852.roleReachCount * 1f / (float)mMsgC2852.reachRewardItems[index].condValue);
		mProgressBar.Value = num;
		mNum.text = mMsgC2852.roleReachCount.ToString();
		TxXx.SetActive(false);
	}

	/// <summary>
	/// Rebuilds the day-goal list from a C2853 response, scrolled back to the top. Each row gets
	/// the response's title id and the marketId, and RefreshReach compares that id against claim
	/// responses.
	/// </summary>
	public void RefreshDayDetail(ProtoMarket.C2853_ReachDayDetailRespMessage msg)
	{
		mRCScrollview.SetDragAmount(0f, 0f);
		mRCScrollview.EnableDrag(true);
		mReachContain.container.Clear();
		mReachContain.SetContents(msg.items.ToArray());
mReachContain.container.Reposition();
		int count = mReachContain.container.Count;
		for (int i = 0; i < count; i++)
		{
			CarnivalRewardDayDetailItem carnivalRewardDayDetailItem = mReachContain.container.GetItem(i) as CarnivalRewardDayDetailItem;
			carnivalRewardDayDetailItem.id = msg.id;
			carnivalRewardDayDetailItem.marketId = mMsgC2852.baseItem.marketId;
		}
	}

	/// <summary>
	/// Marks the milestone whose id matches a C2855 response as rewardState 2 and refreshes its
	/// effect; the scan stops at the first match.
	/// </summary>
	public void RefreshReachTotal(ProtoMarket.C2855_ReachTotalRewardRespMessage msg)
	{
		int count = mMsgC2852.reachRewardItems.Count;
		for (int i = 0; i <= count - 1; i++)
		{
			CarnivaRewardProgressItem carnivaRewardProgressItem = mDisCountContain.container.GetItem(i) as CarnivaRewardProgressItem;
			if (carnivaRewardProgressItem.item.id == msg.id)
			{
				carnivaRewardProgressItem.item.rewardState = 2;
				carnivaRewardProgressItem.setViewContent();
				break;
			}
		}
	}

	/// <summary>
	/// Applies a C2854 claim response to the day-goal list. The row with the matching condId is set
	/// to state 2, the bar advances by one, and each milestone whose condValue is now reached moves
	/// from state 0 to 1. flag records whether another row has reached its goal but is not in state
	/// 2. If no such row exists, the title's hint is cleared and its view refreshed.
	/// </summary>
	public void RefreshReach(ProtoMarket.C2854_ReachRewardRespMessage msg)
	{
		bool flag = false;
		int count = mReachContain.container.Count;
		for (int i = 0; i < count; i++)
		{
			CarnivalRewardDayDetailItem carnivalRewardDayDetailItem = mReachContain.container.GetItem(i) as CarnivalRewardDayDetailItem;
			// Rows carry the title id they were loaded for. The first row whose id differs from
			// the response id ends the method, including the hint update.
			if (carnivalRewardDayDetailItem.id != msg.id)
			{
				return;
			}
			if (carnivalRewardDayDetailItem.mReach.condId == msg.condId)
			{
				carnivalRewardDayDetailItem.mReach.rewardState = 2;
				carnivalRewardDayDetailItem.SetBtn(2);
				RefreshProgressBar();
				int count2 = mMsgC2852.reachRewardItems.Count;
				// Bounded by both the reward list and the container, so a container with fewer
				// items is not indexed past its end.
				for (int j = 0; j <= count2 - 1 && j < mDisCountContain.container.Count; j++)
				{
					CarnivaRewardProgressItem carnivaRewardProgressItem = mDisCountContain.container.GetItem(j) as CarnivaRewardProgressItem;
					if (mMsgC2852.roleReachCount >= carnivaRewardProgressItem.item.condValue && carnivaRewardProgressItem.item.rewardState == 0)
					{
						carnivaRewardProgressItem.item.rewardState = 1;
					}
					carnivaRewardProgressItem.setViewContent();
				}
			}
			else if (carnivalRewardDayDetailItem.mReach.goalValue <= carnivalRewardDayDetailItem.mReach.curValue && carnivalRewardDayDetailItem.mReach.rewardState != 2)
			{
				flag = true;
			}
		}
		if (!flag)
		{
			count = mBtnContainer.container.Count;
			for (int k = 0; k < count; k++)
			{
				CarnivalRewardTitleItem carnivalRewardTitleItem = mBtnContainer.container.GetItem(k) as CarnivalRewardTitleItem;
				if (carnivalRewardTitleItem.mReach.id == msg.id)
				{
					// k can index reachTitleItems because the title container was filled from that
					// list in the same order.
					mMsgC2852.reachTitleItems[k].hint = false;
					carnivalRewardTitleItem.mReach.hint = false;
					carnivalRewardTitleItem.RefreshView();
					break;
				}
			}
		}
	}

	/// <summary>
	/// On the first call, builds the preview model from the shape data and places it with a z
	/// offset of 41 + bodySize/4, so a bodySize of 8 gives 43. Later calls reuse the unit and only
	/// swap its parts. Scale stays at 1, and the rotate widget is retargeted each time.
	/// </summary>
	private void Load3DCharacter(int bipResId, List<RoleOutwardItem> list, float bodySize)
	{
		SpriteProtoData data = SpriteProtoData.Create(bipResId.ToString(), list, false);
		if (txChar == null)
		{
			txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
			txChar.Enable();
			modelTexture.mainTexture = txChar.texture;
			txChar.model.AnimIdle();
			txChar.model.transform.position -= new Vector3(0.3f, 0.2f, 41f + bodySize / 4f);
			txChar.model.transform.localScale = Vector3.one;
			txChar.CreateShadow();
			RenderTextureUnit renderTextureUnit = RenderTextureMngr.Instance().Get(txChar.Name);
			renderTextureUnit.camera.orthographic = false;
			renderTextureUnit.camera.fieldOfView = 37f;
		}
		else
		{
			txChar.model.ChangeView(data.bipResName, data.bodypartDic);
		}
		txChar.model.SetModelScale(1f);
		characterRotate.target = txChar.model.transform;
		characterRotate.SetPerspectiveRotate();
		characterRotate.SetRotate(142f, 0f);
	}
}
