/*
 * Shows the outcome of a bet from the done response and updates the open betting panel with the
 * new money, tips and remaining tries. It writes the panel's public fields and calls its SetMoney
 * and SetEffer, so the betting panel must be open when this one starts. A win lights the result
 * sprite and plays effects on both screens, while a loss greys it and starts the coin marker's
 * fade. On close it restores the marker and, with guide step 5 open, calls CallModule with 1001.
 */
using System.Collections.Generic;
using ProtoCommon;
using LormeZa;
using UnityEngine;
using ProtoSicbo;

public class QuestGameBetTip : ASteinUIBase {

	private static Dictionary<string, int> bdk;

	private int index;           //current select

	private GameObject mCloseBtn;

	private UILabel mmoney;

	private UISprite moneytype;

	private GameObject mSmall;

	private UILabel mSmallLabel;

	private GameObject mBig;

	private UILabel mAcquisition;

	private UILabel mIsOpen;

	private UISprite mSize;

	private ParticleEffectProxy mLightEffect;

	private C1748_SicboDoneRespMessage pmsg;

	private QuestGameBet666 main;
	
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch (widget.widgetGo.name)
		{
		case "Close":
			mCloseBtn = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = OnClickClose;
			break;
		case "money":
			mmoney = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "moneytype":
			moneytype = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Size":
			mSize = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "SmallLabel":
			mSmallLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Acquisition":
			mAcquisition  = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "IsOpen":
			mIsOpen  = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}
	
	public override void OnStart (object param = null)
	{
		if(param == null)
		{
			return;
		}
		pmsg = param as C1748_SicboDoneRespMessage;
		// main is the open betting panel, and its index is the side the player bet on.
		main = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, XBModuleDefine.DefineQuestSmallGames.UI_Bet666)  as QuestGameBet666;
		//gold
		main.SetMoney (pmsg.betItem);
		main.mNpcCount.text = pmsg.probTips;
		main.mnum.text = pmsg.surplusTimes.ToString();
		// Releases the overlay the betting panel raised for the bet.
		main.mKeepOut.SetActive (false);
		//动画恢复
		main.mMoneyGood.GetComponent<TweenAlpha>().ResetToBeginning();

		// The sprite name depends on both outcome and choice: a win with index 1 or a loss with
		// index 2 shows x_zh, and the other two cases show x_sb. Wins also play an effect on the
		// coin marker, which the panel hides again after one second.
		if(pmsg.betWin)
		{
			if (main.index == 1) {
				mSize.spriteName = "x_zh";
				//灰变亮
				ColorUtils.GraySprite(mSize, false);
				main.SetEffer (23279.ToString ());//通关特效
				SetEffer ();
			} else {
				mSize.spriteName = "x_sb";
				//灰变亮
				ColorUtils.GraySprite(mSize, false);
				SetEffer ();
				main.SetEffer (23278.ToString ());//通关特效
			}

			mIsOpen.text = ManualLangCommon.GetString(95169);
			mAcquisition.text = ManualLangCommon.GetString(95170);
			// The bracketed hex is NGUI colour markup, and wins carry a plus sign before betValue.
			mmoney.text = "[49D22E]+" + pmsg.betValue;
			moneytype.spriteName = CommonTools.GetTokenTypeSmallIcon (pmsg.betItem.attriType);
		}
		else
		{
			// A loss stops any result effect still held here and enables the marker's TweenAlpha,
			// which was reset to its start above.
			if (mLightEffect != null){
				mLightEffect.Terminate();
				mLightEffect = null;
			}
			//动画开始
			main.mMoneyGood.GetComponent<TweenAlpha>().enabled=true;
			if (main.index == 2) {
				mSize.spriteName = "x_zh";
				ColorUtils.GraySprite(mSize, true);
			} else {
				mSize.spriteName = "x_sb";
				ColorUtils.GraySprite(mSize, true);
			}
			mIsOpen.text = ManualLangCommon.GetString(95171);
			mAcquisition.text = ManualLangCommon.GetString(95172);
			mmoney.text = "[D90F23]" + pmsg.betValue;
			moneytype.spriteName = CommonTools.GetTokenTypeSmallIcon (pmsg.betItem.attriType);
		}
	}


	/// <summary>
	/// 播放结果特效
	/// </summary>
	private void SetEffer()
	{
		// Reuses the existing effect proxy on the result sprite when there is one.
		if (mLightEffect == null) {
			mLightEffect = new ParticleEffectProxy (mSize.gameObject);	
		}
		mLightEffect.SetAttachToPanel (true);
		mLightEffect.SetScale (1f);
		mLightEffect.Play (23407.ToString(), false);
	}
	
	private void OnClickClose(GameObject pObj)
	{
		SelfClose();
	}

	public override void OnOpenBegin ()
	{
	}

	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
	}
	
	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
	}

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

	public override void OnStop (object param = null)
	{
		base.OnStop (param);
	}
	
	/// <summary>
	/// The marker's alpha and visibility are restored because a loss fades it and a win's effect
	/// hides it.
	/// </summary>
	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();
		main.mMoneyGood.GetComponent<UISprite>().alpha=1;
		main.mMoneyGood.SetActive(true);
		TryTaskBetGuide();
	}

	private void TryTaskBetGuide()
	{
		if (PlayerGuideManager.GetInstance().GuideIsOpen(10043, 5))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, 1001, null);
		}
	}
}
