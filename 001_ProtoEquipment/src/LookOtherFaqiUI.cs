/*
 * Shows another player's equipped items from a C1513 response: the battle score, the attribute
 * rows and the item slots placed at six fixed positions. The containers get their row prefabs
 * while widgets assemble. OnStart fills them and then moves each slot to the position for its
 * indexId.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoLook;
using ProtoGoods;
using Albenor;
using Albenor.Commons.Network;

public class LookOtherFaqiUI : ASteinUIBase
{
	private ContainerWidget mAttriContain;
	private UILabel mFightLabel;
	private ContainerWidget mContain;

	ProtoLook.C1513_LookAnqiRespMessage mMsg1513;

	/// <summary>
	/// Slot positions keyed by indexId minus 1; for example, indexId 2 uses key 1, which is (0,
	/// 170). An indexId outside 1 to 6 has no entry, and the lookup throws.
	/// </summary>
	static readonly Dictionary<int, Vector2> POSITION_DIC = new Dictionary<int, Vector2>(new IntEqualityComparer())
	{
		{0, new Vector2(-155, 70)},
		{1, new Vector2(0, 170)},
		{2, new Vector2(155, 70)},
		{3, new Vector2(-155, -70)},
		{4, new Vector2(0, -170)},
		{5, new Vector2(155, -70)}
	};

	public override string DefaultLayer {
		get {
			return "main";
		}
	}
	
	public override string Displayer {
		get {
			return "Main";
		}
	}

	public override int[] BackBgUI
	{
		get
		{
			return new int[]{31, 0};
		}
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		
		switch (widget.widgetGo.name)
		{
		case "Fight":
			mFightLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
			
		case "AttriContain":
			mAttriContain = widget as ContainerWidget;
			
			var attriItem = SteinGeneralUtils.EnsureComponent<LookFaqiAttriItem>(Module.LoadGameObject("LookFaqiAttriTemplate"));
			mAttriContain.SetPrefab(attriItem);
			break;

		case "Grid":
			mContain = widget as ContainerWidget;

			var star = SteinGeneralUtils.EnsureComponent<LookFaqiTemplate>(Module.LoadGameObject("LookFaqiTemplate"));
			mContain.SetPrefab(star);
			break;
		}
	}
	
	public override void OnStart(object param = null)
	{
		// A null param returns before any widget is filled, leaving the previous contents in
		// place.
		if(param == null)
		{
			return;
		}

		mMsg1513 = param as ProtoLook.C1513_LookAnqiRespMessage;

		mFightLabel.text = mMsg1513.battleScore.ToString();

		mAttriContain.SetContents(mMsg1513.attrItem.ToArray());
		mAttriContain.container.Reposition();

		mContain.SetContents(mMsg1513.wearItem.ToArray());

		// Placement runs after SetContents, so each item's mFaqi has already been set from its
		// slot data.
		for(int i=0,imax=mContain.container.Count; i < imax; i++)
		{
			var qiItem = mContain.container.GetItem(i) as LookFaqiTemplate;
			var index = qiItem.mFaqi.indexId - 1;
			qiItem.transform.localPosition = new Vector3(POSITION_DIC[index].x, POSITION_DIC[index].y, 0);
		}
	}
	
	public override void OnOpenBegin()
	{
	}
	
	public override void OnOpenComplete()
	{
        base.OnOpenComplete();
	}
	
	public override void OnCloseComplete()
	{
        base.OnCloseComplete();
	}
	
	public override void OnStop(object param = null)
	{
	}
	
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}
}
