/*
 * Shows the relationship ranking from a 1778 response passed to OnStart. The title is the response
 * name plus a localized suffix. An empty list shows the Default placeholder; otherwise the rows
 * are filled, padded through CommonTools.AddNullItemForContain with 5, and scrolled to the top.
 * Each NpcRelationRankTemplate row shows rank, name, phase and value, and clicking a filled row
 * calls the role head module with that player's info.
 */
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using Albenor.Commons.Network;

public class NpcRelationRankUI : ASteinUIBase
{
	ContainerWidget mContain;
	UILabel mTitleLabel;
	GameObject mDefault;

	#region override

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);

		switch (widget.widgetGo.name)
		{
			case "Contain":
				mContain = widget as ContainerWidget;
				break;
			case "Title":
				mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Default":
				mDefault = widget.widgetGo;
				break;
		}
	}

	public override string DefaultLayer
	{
		get { return "main"; }
	}

	public override string Displayer
	{
		get { return "Main"; }
	}

	public override void OnStart(object param = null)
	{
		ProtoRelationship.C1778_RelationshipRankRespMessage msg = param as ProtoRelationship.C1778_RelationshipRankRespMessage;

		mTitleLabel.text = msg.name + ManualLangCommon.GetString(26917);

		if (msg.items == null || msg.items.Count <= 0)
		{
			mDefault.SetActive(true);
			mContain.container.Clear();
			return;
		}

		mDefault.SetActive(false);
		mContain.container.Clear();
		mContain.SetContents(msg.items.ToArray());
		// Padding rows arrive as null content, which the template blanks.
		CommonTools.AddNullItemForContain(mContain, 5);
		mContain.container.Reposition();

		UIScrollView p = mContain.container.transform.parent.GetComponent<UIScrollView>();
		// A vertical drag amount of 0 puts the list at its top.
		p.SetDragAmount(0, 0, false);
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
		GameObject go = this.Module.LoadGameObject("NpcRelationRankTemplate");
		var item = SteinGeneralUtils.EnsureComponent<NpcRelationRankTemplate>(go);
		mContain.SetPrefab(item);
	}

	public override void OnStop(object param = null)
	{

	}
	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
	}

	#endregion

	public void OnClickClose()
	{
		SelfClose();
	}
}

public class NpcRelationRankTemplate : ASUIItemBase
{
	UISprite mRankSprite;
	UILabel mNameLabel;
	UILabel mRankLabel;
	UILabel mLevelLabel;
	UILabel mValueLabel;
	ProtoRelationship.RelationshipRankItem mItem;
	/// <summary>
	/// 添加Widgets的
	/// </summary>	
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);

		switch (widget.widgetGo.name)
		{
			case "RankIcon":
				mRankSprite = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "Name":
				mNameLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Rank":
				mRankLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Level":
				mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Value":
				mValueLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
		}
	}

	/// <summary>
	/// Null content is a padding row. It is blanked, and mItem is cleared so that clicks on it are
	/// ignored.
	/// </summary>
	public override void SetContentImpl(System.Object content)
	{
		if (content == null)
		{
			mRankSprite.gameObject.SetActive(false);
			mNameLabel.text = string.Empty;
			mLevelLabel.text = string.Empty;
			mValueLabel.text = string.Empty;
			mRankLabel.text = string.Empty;
			mItem = null;
			return;
		}

		mItem = content as ProtoRelationship.RelationshipRankItem;

		// Ids 0 to 2 become ranks 1 to 3 and show a sprite from CommonTools.GetIconByRank. From id
		// 3 on, the rank is shown as text, so id 3 shows "4".
		int rank = id + 1;
		if (rank > 3)
		{
			mRankSprite.gameObject.SetActive(false);
			mRankLabel.text = rank.ToString();
		}
		else
		{
			mRankSprite.gameObject.SetActive(true);
			mRankSprite.spriteName = CommonTools.GetIconByRank(rank);
			mRankLabel.text = string.Empty;
		}

		mNameLabel.text = mItem.roleName;
		
		// The phase comes from the manager's table, so the phases must already be loaded by Init.
		// Its color is applied as a [color] tag in front of the name.
		ProtoRelationship.RelationshipPhaseItem phase = NpcRelationManager.GetInstance().GetPhase(mItem.value);
		mLevelLabel.text = "[" + phase.color + "]" + phase.name;
		mValueLabel.text = mItem.value.ToString();
	}

	public void OnClickSelect()
	{
		if(mItem == null)
		{
			return;
		}
		// Hands the row's role id, name, career and local position to PlayerOperationInfo, then
		// calls the role head module with 22.
		PlayerOperationInfo.GetInstance().SetInfo(mItem.roleId, mItem.roleName, mItem.career, base.gameObject.transform.localPosition);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 22, true);
	}
}
