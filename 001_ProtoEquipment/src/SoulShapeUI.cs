/*
 * Growth window for a soul, which keeps references to its widgets by name. OnStart calls Refresh.
 * Between OnOpenComplete and OnCloseComplete, RefreshConsumGoods is subscribed to the player's
 * item-update event. On close, the two model preview render units are released and the
 * subscription is removed.
 */
using UnityEngine;
using ProtoBuf;

//自我 魂器 成长界面
public class SoulShapeUI:ASteinUIBase
{
	private UIProgressBar mExpBar;
	private ContainerWidget mAttrGrid;
	private UILabel mExpValue;
	private GameObject mTrainBtn;
	private GameObject mTrainTenBtn;
	private UILabel mFightScore;
	private GameObject mBottomObj;
    private GameObject mMaxLevel;
	private UISprite mTrainBtnSpr;
	private UISprite mTrainTenBtnSpr;
	
	private GameObject mCenterObj;
	private UILabel mModelName;
	private UILabel mNextModelName;
	private UITexture mModelTexture;
	private UITexture mNextModelTexture;
	
	private GameObject mTopLevelObj;
	private CommonConsumeHelper mTrainGoods;
	private GameObject mCloseBtn;
	
	/// <summary>
	/// Render-texture preview units for the current model and the next model. OnCloseComplete
	/// releases each one that is set and then sets it to null.
	/// </summary>
	private UIRenderPreviewModel mTxChar;
	private UIRenderPreviewModel mNextTxChar;
	public SoulShapeUI ()
	{
		
	}
	
	public override void OnStart (object param = null)
	{
		Refresh();
	}
	
	public override void OnOpenBegin ()
	{
	}
	
	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
        // This subscription is paired with the removal in OnCloseComplete. If either is dropped, a
        // closed window keeps receiving item updates, or the handler stacks up each time the
        // window reopens.
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt += RefreshConsumGoods;
	}
	
	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
	}
	
	public override void OnStop (object param = null)
	{
	}
	
	public override string DefaultLayer {
		get {
			return "main";
		}
	}
	
	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();
        // The null checks let the window close when a preview was never loaded. Setting the field
        // to null afterwards prevents a second removal.
        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
        if (mNextTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mNextTxChar);
            mNextTxChar = null;
        }
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt -= RefreshConsumGoods;
	}
	
	public override string Displayer {
		get {
			return "Main";
		}
	}
	
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		// Any widget name without a case reaches the default and logs an error. That is why names
		// with no action, such as "money_component" and "Bg", still have empty cases.
		switch(widget.widgetGo.name)
		{
		case "expForeground":
			mExpBar = widget.widgetGo.GetComponent<UIProgressBar>();
			break;
		case "attrGrid":
			mAttrGrid = widget as ContainerWidget;
			SoulShapeAttrItem attrItem = SteinGeneralUtils.EnsureComponent<SoulShapeAttrItem> (Module.LoadGameObject("ShapeAttrTemplate"));
			mAttrGrid.SetPrefab(attrItem);
			break;
		case "expValue":
			mExpValue = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "trainBtn":
			mTrainBtn = widget.widgetGo;
			break;
		case "trainTenBtn":
			mTrainTenBtn = widget.widgetGo;
			break;
		case "fightingValue":
			mFightScore = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "bottomPart":
			mBottomObj = widget.widgetGo;
			break;

		case "maxLevel":
			mMaxLevel = widget.widgetGo;
			break;
		case "trainBG":
			mTrainBtnSpr = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "trainTenBG":
			mTrainTenBtnSpr = widget.widgetGo.GetComponent<UISprite>();
			break;
			
		case "centerPart":
			mCenterObj = widget.widgetGo;
			break;
		case "SoulModel1":
			// Both model roots contain children named "modelTexture" and "SoulName", so the same
			// lookups serve SoulModel1 and SoulModel2.
			mModelTexture = widget.widgetGo.transform.Find("modelTexture").GetComponent<UITexture>();
			mModelName = widget.widgetGo.transform.Find("SoulName").GetComponent<UILabel>();
			break;
		case "SoulModel2":
			mNextModelTexture = widget.widgetGo.transform.Find("modelTexture").GetComponent<UITexture>();
			mNextModelName = widget.widgetGo.transform.Find("SoulName").GetComponent<UILabel>();
			break;
		case "topLevelLabel":
			mTopLevelObj = widget.widgetGo;
			break;
		case "Consume":
			// A new CommonConsumeHelper is added to this widget each time it is assembled, then
			// initialised.
			mTrainGoods = widget.widgetGo.AddComponent<CommonConsumeHelper>();
			mTrainGoods.Init(false, true);
			break;
		case "money_component":
			break;
		case "closeBtn":
			mCloseBtn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o) {
					SelfClose();
			};
			break;
		case "Bg":
			break;
		default:
			Debug.LogError(name + " "+ widget.widgetGo.name + " not init!!");
			break;
		}
	}

	void Refresh()
	{
	}

	void RefreshConsumGoods()
	{
	}
	
	void RefreshExp()
	{
	}
	void Load3DCharacter()
	{
	}

	void LoadNext3DCharacter()
	{
	}
}
