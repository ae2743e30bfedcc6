/*
 * Drives a dice betting panel against a dealer model. The player picks small or big, which sets
 * index to 1 or 2 and moves the coin marker, then places the bet. OnStart fills the panel from the
 * panel response. A bet sends a prepare request carrying index, after a two-second dealer
 * animation when tries and money allow. Result takes the prepare response and, on success, sends
 * the done request a second later. The result popup reads index, writes mnum, mNpcCount, mKeepOut
 * and mMoneyGood directly, and calls SetMoney and SetEffer. Guide steps can drive the same clicks
 * automatically.
 */
using UnityEngine;
using ProtoCommon;
using System.Collections;
using System.Collections.Generic;
using LormeZa;
using Albenor.Commons.Network;
using ProtoSicbo;

public class QuestGameBet666 : ASteinUIBase {

	/// <summary>
	/// 1 selects small and 2 selects big; the value is sent as betId and read by the result popup
	/// to pick its sprite.
	/// </summary>
	public int index=1;

	private GameObject mSmallAndBig;         //动画父级
	
	private GameObject mBetObj;

	private GameObject mBetBtn;

	private GameObject mCloseBtn;
	
	private GameObject mExplain;
	
	private Model prviewMode;

	private UITexture modelTexture;
	
	private UIPanel modelTexturePanel;

	private UIPanel rootPanel;

	private UILabel mmoney;

	private UISprite moneytype;

	private GameObject mSmall;

	private GameObject mBig;

	public UILabel mNpcCount;

	/// <summary>
	/// Overlay shown while a bet is in progress; it is hidden again when a prepare response fails
	/// or the result popup opens.
	/// </summary>
	public GameObject mKeepOut;

	public GameObject mMoneyGood;

	public Animator anim;

	public UILabel mnum;
	
	private CommonCurrencyHelper currencyHelper;

	private C1746_SicboPanelRespMessage pmsg;

	private C1747_SicboPrepareRespMessage pmsg1;

	public ParticleEffectProxy mLightEffect;

	private float talkNpcRate;

	/// <summary>
	/// Model scale factor, kept so ResReadyEvent can reapply it when loading finishes.
	/// </summary>
	private float mScale=1;

	private UIRenderPreviewModel mTxChar;

	private static Dictionary<string, int> bdg;

	/// <summary>
	/// Matches widgets by name only, whatever their type; button widgets get their click handlers
	/// here.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch (widget.widgetGo.name)
		{
		case "KeepOut":
			mKeepOut = widget.widgetGo;
			mKeepOut.SetActive (false);
			break;
		case "Bet":
			mBetBtn = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = OnClickBet;
			break;
		case "Close":
			mCloseBtn = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = OnClickClose;
			break;
		case "Explain":
			mExplain = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = OnClickHelp;
			break;
		case "Small":
			mSmall = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = OnClickSmall;
			break;
		case "Big":
			mBig = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = OnClickBig;
			break;
		case "MoneyGood":
			//金币
			mMoneyGood = widget.widgetGo;
			
			// The coin marker starts at the small position, matching the initial index of 1.
			mMoneyGood.transform.localPosition = new Vector3 (-142, -61, 0);
			mMoneyGood.SetActive (true);
			break;
		case "money":
			mmoney = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "moneytype":
			moneytype = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "num":
			mnum  = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "NpcCount":
			mNpcCount  = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "model_texture":
			modelTexture = widget.widgetGo.GetComponent<UITexture>();
			modelTexturePanel = widget.widgetGo.GetComponentInParent<UIPanel>();
			
			rootPanel = transform.GetComponent<UIPanel>();
			break;
		case "SmallAndBig":
			mSmallAndBig = widget.widgetGo;
			break;
		case "BetObj":
			mBetObj = widget.widgetGo;
			break;
		case "money_component":
			// The helper is added here and initialised in OnOpenComplete, which runs after
			// assembly.
			currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
			break;
		}
	}

    public override void OnStart (object param = null)
	{
		if(param == null)
		{
			return;
		}
		pmsg = param as C1746_SicboPanelRespMessage;
		if(pmsg.surplusTimes <= 0)
		{
			mKeepOut.SetActive(false);
		}
		Load3DCharacter(pmsg.dealerItem , modelTexture);
		// mnum holds the remaining tries as text. OnClickBet parses it back, so it must stay an
		// integer string.
		mnum.text=pmsg.surplusTimes.ToString();
		mNpcCount.text = pmsg.probTips;
		SetMoney(pmsg.betItem);
	}

	public void SetMoney(AttriTypeValueItem item)
	{
		mmoney.text = item.attriValue.ToString ();
		moneytype.spriteName = CommonTools.GetTokenTypeSmallIcon (item.attriType);
	}



	/// <summary>
	/// A bet plays only while tries remain and the owned amount of the bet currency is strictly
	/// greater than the bet. With a bet of 100, owning exactly 100 falls to the else branch. When
	/// it plays, the overlay blocks input, the dealer plays "Yaoshaizi", and TimeAnim sends the
	/// request two seconds later.
	/// </summary>
	private void OnClickBet(GameObject pObj)
	{
		//当不为0并且金币比押注值大表示可以玩了
		if(int.Parse (mnum.text) > 0 && pmsg.betItem.attriValue < MoneyManager.getInstance().GetMoneyValueByType(pmsg.betItem.attriType))
		{
			mKeepOut.SetActive (true);

			mMoneyGood.SetActive (true);
			
			mTxChar.model.PlayerActionWithStr("Yaoshaizi", 0, 1);
			StartCoroutine (TimeAnim ());
		}
		else
		{
			// Otherwise the same prepare request goes out at once, with no overlay and no
			// animation.
			C1747_SicboPrepareReqMessage req = new C1747_SicboPrepareReqMessage();
			req.betId = index;
			Notification msg = GameServerHelper.GetInstance().GetMessage(1747);
			msg.SetData(req);
			GameServerHelper.GetInstance().SendMessage(msg);
		}
	}

	/// <summary>
	/// 请求服务器，获取结果
	/// </summary>
	/// <returns>The anim.</returns>
	IEnumerator TimeAnim()
	{
		yield return new WaitForSeconds (2);
		C1747_SicboPrepareReqMessage req = new C1747_SicboPrepareReqMessage();
		req.betId = index;
		Notification msg = GameServerHelper.GetInstance().GetMessage(1747);
		msg.SetData(req);
		GameServerHelper.GetInstance().SendMessage(msg);
	}

	/// <summary>
	/// A status of zero or less shows the response's info text for three seconds and releases the
	/// overlay. Otherwise TimeAnim1 sends the done request. pmsg1 keeps the response either way.
	/// </summary>
	public void Result(C1747_SicboPrepareRespMessage  pmsg)
	{
		pmsg1 = pmsg;
		if (pmsg.status <= 0) 
		{
			AlertHelper.Text(pmsg.info,3f);
			mKeepOut.SetActive (false);
			return;
		}
		StartCoroutine (TimeAnim1());
	}
	
	IEnumerator TimeAnim1()
	{
		yield return new WaitForSeconds (1);
		C1748_SicboDoneReqMessage req = new C1748_SicboDoneReqMessage();
		Notification msg = GameServerHelper.GetInstance().GetMessage(1748);
		msg.SetData(req);
		GameServerHelper.GetInstance().SendMessage(msg);
	}

	private void OnClickClose(GameObject pObj)
	{
		SelfClose();
	}

	private void OnClickHelp(GameObject pObj)
	{
		HelpData _data = new HelpData();
		_data.setTitle(ManualLangCommon.GetString(95168));
		_data.setDes(pmsg.desc);
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, _data);
	}

	/// <summary>
	/// Replaces any running effect with a new one on the coin marker that plays effect tx. DelEffer
	/// removes it and hides the marker one second later.
	/// </summary>
	public void SetEffer(string tx)
	{

		if (mLightEffect != null) {
			mLightEffect.Terminate();
			mLightEffect = null;
		}

		if (mLightEffect == null) {
			mLightEffect = new ParticleEffectProxy (mMoneyGood);	
		}
		mLightEffect.SetAttachToPanel (true);
		mLightEffect.SetScale (1f);
		mLightEffect.Play (tx, false);
		
		StartCoroutine (DelEffer());
	}
	
	//1秒之后关闭
	private IEnumerator DelEffer()
	{
		yield return new WaitForSeconds (1.0f);
		if (mLightEffect != null) {
			mLightEffect.Terminate();
			mLightEffect = null;
		}
		mMoneyGood.SetActive(false);
	}


	/// <summary>
	/// Selecting a side resets the marker's alpha to 1, because the result popup enables its
	/// TweenAlpha after a loss. Small sits at x -142 and big at x 502.
	/// </summary>
	private void OnClickSmall(GameObject pObj)
	{
		index=1;
		mMoneyGood.transform.localPosition = new Vector3 (-142, -61, 0);
		mMoneyGood.GetComponent<UISprite>().alpha=1;
		mMoneyGood.SetActive (true);
	}
	
	private void OnClickBig(GameObject pObj)
	{
		index=2;
		mMoneyGood.transform.localPosition = new Vector3 (502, -61, 0);
		mMoneyGood.GetComponent<UISprite>().alpha=1;
		mMoneyGood.SetActive (true);
	}

	public override bool FullScreen
	{
		get
		{
			return true;
		}
	}

	public override void OnOpenBegin ()
	{
	}

	/// <summary>
	/// currencyHelper is added during assembly, so it exists before Init is called here.
	/// </summary>
	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
		
		currencyHelper.Init();
		
		TryTaskBetGuide();
	}

	/// <summary>
	/// When guide 10043 step 3 is open, the marker is hidden and the small button highlighted.
	/// Finishing that step selects small and, if this UI is still open and step 4 is open,
	/// highlights the bet area, whose step places the bet. The open checks keep the callbacks from
	/// acting on a closed UI.
	/// </summary>
	private void TryTaskBetGuide()
	{
		if (PlayerGuideManager.GetInstance().GuideIsOpen(10043, 3))
		{
			mMoneyGood.SetActive(false);
			PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mSmall, () =>
			{
				mMoneyGood.SetActive(true);
				OnClickSmall(null);
				if (SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, XBModuleDefine.DefineQuestSmallGames.UI_Bet666) == null) return;
				if (PlayerGuideManager.GetInstance().GuideIsOpen(10043, 4))
				{
					PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mBetObj, () =>
					{
						if (SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, XBModuleDefine.DefineQuestSmallGames.UI_Bet666) == null) return;
						OnClickBet(null);
					}, 10043, 4);
				}
			}, 10043, 3);
		}
	}
	
	/// <summary>
	/// When guide step 5 is open, highlights the close button and closes the panel once that step
	/// finishes.
	/// </summary>
	public void TryTaskBetGuideClose()
	{
		if (PlayerGuideManager.GetInstance().GuideIsOpen(10043, 5))
		{
			PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mCloseBtn, () =>
			{
				OnClickClose(null);
			}, 10043, 5);
		}
	}
	
	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
	}

	#region 3d model load
	/// <summary>
	/// A null item loads nothing. Otherwise the model is rendered to a texture shown in texture,
	/// then moved and rotated, and its camera is switched to perspective with a 47 degree field of
	/// view.
	/// </summary>
	private void Load3DCharacter(ShapeItem item , UITexture texture)
	{
		if (item != null) {
			SpriteProtoData dataP = SpriteProtoData.Create (item.bipId.ToString (), item.items, false);

			mTxChar = UIRenderTextureMngr.Instance ().AddUnit<UIRenderPreviewModel>(dataP);
			mTxChar.Enable();
			mTxChar.OnLoadReadyInvoke = ResReadyEvent;
			texture.mainTexture = mTxChar.texture;
			RenderTextureUnit rtu = RenderTextureMngr.Instance().Get (mTxChar.Name);
			mTxChar.model.transform.position += new Vector3(0f,-0.7f,-46);
			mTxChar.model.transform.rotation = Quaternion.Euler(new Vector3(5f, 180, 0));
			mTxChar.ChangeView (dataP.bipResName, dataP.bodypartDic);
			rtu.camera.orthographic = false;
			rtu.camera.fieldOfView = 47f;

			// A scale of 0 means 1; any other value is a percentage, so 150 gives 1.5.
			if (item.scale == 0)
			{
				mScale = 1f;
			}
			else
			{
				mScale = item.scale / 100f;
			}
			if (mTxChar != null && mTxChar.model != null)
			{
				mTxChar.model.SetModelScale(mScale);
			}
		}
	}
	
	/// <summary>
	/// Reapplies mScale when loading completes, in addition to the call made in Load3DCharacter.
	/// </summary>
	private void ResReadyEvent()
	{
		if (mTxChar != null && mTxChar.model != null)
		{
			mTxChar.model.SetModelScale(mScale);
		}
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

    public override void OnStop(object param = null)
    {
		base.OnStop(param);
    }
	
	#endregion

	/// <summary>
	/// Closing removes a still open step 5 guide so it does not outlive the panel.
	/// </summary>
	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();
		//引导
		if (PlayerGuideManager.GetInstance().GuideIsOpen(10043, 5))
		{
			PlayerGuideManager.GetInstance().RemovePlayerGuideByStep(10043, 5);
		}
		
		modelTexture = null;
	}
}
