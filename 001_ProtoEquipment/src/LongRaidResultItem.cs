/*
 * List item that, once its widgets are assembled, keeps the components of the child widgets named
 * Head, HpBar, DamageBar, HurtBar and Flag, and passes over any other name.
 */
using UnityEngine;

public class LongRaidResultItem : ASUIItemBase
{
	private UIIcon mHead;
	private GameObject mBg;
	private UIProgressBar mHpBar;
	private UIProgressBar mDamageBar;
	private UIProgressBar mHurtBar;
	private UISprite mFlag;
	public LongRaidResultItem()
	{

	}

	public override void SetContentImpl(object content)
	{

	}
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		// Matching is by GameObject name, so renaming a child in the prefab leaves its field null.
		switch(widget.widgetGo.name)
		{
		case "Head":
			mHead = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "HpBar":
			mHpBar = widget.widgetGo.GetComponent<UIProgressBar>();
			break;
		case "DamageBar":
			mDamageBar = widget.widgetGo.GetComponent<UIProgressBar>();
			break;
		case "HurtBar":
			mHurtBar = widget.widgetGo.GetComponent<UIProgressBar>();
			break;
		case "Flag":
			mFlag = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "":
			break;
		}
	}
}
