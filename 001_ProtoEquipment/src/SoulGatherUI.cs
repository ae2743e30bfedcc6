/*
 * Shows token attribute 34 of the local player as a number and as a wave that rises with it. While
 * open, it listens to tokenAttChangeEvt: the handler is added in OnOpenComplete, removed in
 * OnCloseComplete, and applied once at open with the current value. Clicking the Bg widget sends
 * request 4021 with an empty body. Bg's parent is the anchor that OnPlayGuide uses for guide 10058
 * step 1.
 */
using UnityEngine;

/// <summary>神魂聚集ui</summary>
public class SoulGatherUI : ASteinUIBase
{
	UILabel mPercent;
	GameObject mWave;
	GameObject mAnchor = null;

	public override string DefaultLayer
	{
		get { return "under_main"; }
	}
	public override string Displayer
	{
		get { return "Main"; }
	}
	public override void OnStart(object param = null)
	{

	}
	public override void OnOpenBegin()
	{
	}
	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		RoleCharacter.GetInstance().RolePlayer.tokenAttChangeEvt += OnTockenChange; //自身所有数值变化
		OnTockenChange(34, RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(34));
	}

	public void OnPlayGuide()
	{
		if (PlayerGuideManager.GetInstance().GuideIsOpen(10058, 1))
		{
			PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mAnchor, () =>
			{

			}, 10058, 1);
		}
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		RoleCharacter.GetInstance().RolePlayer.tokenAttChangeEvt -= OnTockenChange;
	}

	void OnTockenChange(int type, int value)
	{
		if (type != 34) return;
		mPercent.text = value.ToString();
		// The label shows the raw value, but the wave height uses it capped at 400: y = -80 + 60 *
		// value / 300. For example, 150 gives -50 and 400 gives 0. The tween slides x from -80 to
		// 50 at that height.
		if (value > 400) value = 400; //上限400
		var pos = mWave.GetComponent<TweenPosition>();
		pos.from = new Vector3(-80, -80 + 60f * value / 300f, 0);
		pos.to = new Vector3(50, -80 + 60f * value / 300f, 0);
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "wave":
				mWave = widget.widgetGo;
				break;
			case "percent":
				mPercent = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Bg":
				mAnchor = widget.widgetGo.transform.parent.gameObject;
				UIEventListener.Get(widget.widgetGo).onClick = o =>
				{
					var req = new ProtoActivity.C4021_ActivityImmortalMapManaSupplementReqMessage();
					var msg = GameServerHelper.GetInstance().GetMessage(4021);
					msg.SetData(req);
					GameServerHelper.GetInstance().SendMessage(msg);
				};
				break;
			default:
				break;
		}
	}
}
