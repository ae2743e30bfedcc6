/*
 * Drives a full-screen pet panel: a scrollable list of the player's pets on one side and three
 * tabs on the other (basic stats, star raising, washing). OnPostWidgetAssemble caches each named
 * widget and binds its click handler. OnOpenComplete fills the list through SetList, selects the
 * first pet and subscribes refresh methods to PetsManager events; OnCloseComplete removes them
 * again. Selecting a pet stores it in PetsManager and copies it into the shared immortal and
 * immortalBaseItem fields, which Main, Basic, RisingStar, SetQualification and SetNewQualification
 * read to redraw their sections. Buttons send request messages carrying the current pet's
 * instanceId through GameServerHelper.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Ionic.Zip;
using Albenor.Commons.Network;
using ProtoCommon;
using ProtoImmortal;
using ProtoRole;

public class PetsMainUI : ASteinUIBase
{
	/// <summary>
	/// Added to the money_component_rolebag widget during assembly and initialised again by SetList
	/// each time the list is filled.
	/// </summary>
	private CommonCurrencyHelper currencyHelper;
	//退出
	private GameObject m_Exit;
	//修改名字按钮
	private GameObject m_QualityUpNameBtn;
	//星数
	private ContainerWidget mStarContain;
	//人物模型
	private UITexture mModelTexture;
	/// <summary>
	/// Added to the CharactorRotate widget; Load3DCharacter points its target at the preview model
	/// and sets its starting rotation.
	/// </summary>
	UI3DCharacterRotate mCharacterRotate;
	private GameObject mModelPanel;
	//战力
	private UILabel m_FightScore;
	//上阵
	private GameObject m_GroupBtn;
	//撤回
	private GameObject m_WithdrawBtn;
	//炼化按钮
	private GameObject m_RebornBtn;
	/// <summary>
	/// Bound to Reborn, while m_RebornBtn is bound to Reborn1 and is the one Basic shows or hides.
	/// </summary>
	private GameObject m_RebornBtn1;
	//技能icon
	private UIIcon m_Skillicon;
	//技能名字
	private UILabel m_SkillLabel;
	//技能等级
	private UILabel m_SkillLever;
	//变异标记
	private GameObject m_Variation;
	//人物评价等级
	private UISprite m_rank;
	//法力值
	private UILabel m_Spiritual;
	//人物品质名字
	private UILabel m_Name;
	//打开图鉴按钮
	private GameObject m_BookBtn;
	//人物仙侣list
	private ContainerWidget m_FellowContain;
	/// <summary>
	/// Shape currently loaded into the preview. LoadStar3D compares against it to skip rebuilding
	/// the same model, and OnCloseComplete clears it so the next open loads again.
	/// </summary>
	private ShapeItem m_shapitem;
	/// <summary>
	/// Current pet record. It is reassigned on list fill, on item click and in SetQualification,
	/// and nearly every method here reads it.
	/// </summary>
	ImmortalItem immortal;
	/// <summary>
	/// Base data looked up by immortal.id. It supplies quality, icon, normal and mutate shapes, the
	/// deploy level requirement, type and the model height offset.
	/// </summary>
	ImmortalBaseItem immortalBaseItem;
	//升星成功特效
	private ParticleEffectProxy mBarEffect;
	//属性界面
	private GameObject m_BasicPanel;
	//属性
	private ContainerWidget m_AttriContain;
	//资质
	private ContainerWidget m_QualificationsContain;
	//升级进度条
	private UIProgressBar m_UpgradeProgress;
	//升级经验值
	private UILabel m_Value;
	//等级
	private UILabel m_Level;
	//升级特效
	private GameObject m_Effect;
	//升级按钮
	private GameObject m_UpgradeBtn;
	//快速一键升级按钮
	private GameObject m_UpgradeBtn1;
	//清修值加成
	private UILabel m_Addition;
	//清晰值满
	private GameObject m_Max;
	//升级(需要道具升级)
	private GameObject m_UpPart;
	//道具组件
	private CommonConsumeHelper m_UpgradeGoods;
	private string immortalInstanceId;
	//升星容器
	private ContainerWidget m_AddContain;
	//升星道具
	private GameObject m_RisingUpgradeGoods;
	//升星道具icon
	private UIIcon m_Risingicon;
	//升星道具品质框
	private UISprite m_Risingquality;
	//升星道具特效
	private GameObject m_Risingeffect;
	//星数(升星面板)
	private ContainerWidget m_RisingStarContain;
	//升星btn
	private GameObject m_UpStartBtn;
	//技能描述
	private UILabel m_skillup;
	//属性
	private UILabel m_attup;
	//描述
	private UILabel m_desc;
	//升星消耗幻灵石
	private UILabel m_consume;
	//升星添加，替换
	private GameObject m_positive_btn;
	//取消升星添加，替换
	private GameObject m_negtive_btn;
	//升星弹出面板
	private GameObject m_RisingPanel;
	//升星弹出面板容器
	private ContainerWidget m_RisingContain;
	//升星弹出面板选择模板记录索引
	private int defe;
	//升星弹出面板选择模板记录索引
	private int index;

	//升星弹出面板容器选择模板
	private PetsDevourItem template;
	//升星添加list
	private List<ImmortalStarItem> ringstart = new List<ImmortalStarItem>();
	//洗练数据管理器
	private NewWashingItem washingItem;
	//特效组件
	private ParticleEffectProxy effectProxy;
	//特效预设体
	private GameObject EffectObj;
	//对象Trans
	private GameObject m_currentProperty;
	/// <summary>
	/// Left column of the washing comparison, filled by SetQualification from the pet's current
	/// values.
	/// </summary>
	private GameObject m_currentType;
	private ContainerWidget m_cuurentQualificationsContain;
	private UILabel m_cuurentFightScore;
	private UILabel m_currentSpiritual;

	/// <summary>
	/// Right column of the washing comparison, filled by SetNewQualification from a pending washing
	/// result. It is hidden and m_Default shown when no result exists.
	/// </summary>
	private GameObject m_newProperty;
	private GameObject m_newType;
	private ContainerWidget m_newQualificationsContain;
	private UILabel m_newFightScore;
	private UILabel m_newSpiritual;
	/// <summary>
	/// Arrow sprites set by SetuP; each stays hidden when the new and current values are equal.
	/// </summary>
	private UISprite m_FightUp;
	private UISprite m_SprUp;
	/// <summary>
	/// Shown only when the pending washing result has a higher battle score than the current pet.
	/// </summary>
	private UISprite m_Recommend;
	//洗练消耗
	private CommonConsumeHelper m_pulpWashingGoods;

	/// <summary>
	/// Placeholder shown in place of m_newProperty while no washing result is stored for the pet.
	/// </summary>
	private GameObject m_Default;
	//洗练
	private GameObject m_keepBtn;
	private GameObject m_washingBtn;

	//Toggle索引
	public int toggleindex = 0;

	/// <summary>
	/// Tab toggles; SetToggle checks exactly the one whose index matches toggleindex.
	/// </summary>
	private UIToggle mBasicBtn;
	private UIToggle mRisingstarBtn;
	private UIToggle mPulpWashingBtn;
	/// <summary>
	/// NoMaxSart and SartMax are mutually exclusive, chosen by starLevel against starMaxLevel in
	/// RisingStar.
	/// </summary>
	private GameObject NoMaxSart;
	private GameObject SartMax;

	//Tab标签时打开的界面索引
	private int mIndex;

    /// <summary>
    /// Render-texture preview unit. It is removed from UIRenderTextureMngr before a new model is
    /// built and again on close, so at most one unit is held at a time.
    /// </summary>
    private UIRenderPreviewModel mTxChar;

    /// <summary>
    /// Model position captured right after the preview unit is created, before Load3DCharacter
    /// applies its offset.
    /// </summary>
    private Vector3 mOriModelPos = Vector3.zero;

    /// <summary>
    /// 初始化
    /// </summary>
	public void Main()
	{      
		// Redraws the header from immortal: star grid, skill icon and text, mutation mark, rank
		// sprite, deploy buttons, mana, score and name. It ends by loading the model.
		CommonTools.SetPetsPrecisionGrid (mStarContain.widgetGo, immortal.starItem.starLevel, immortal.starItem.starMaxLevel);
		mStarContain.container.Reposition ();
		m_Skillicon.IconID = immortal.starItem.skillItem.iconId;
		m_SkillLabel.text = immortal.starItem.skillItem.detail ;
		// At star level 0 the skill level label is hidden, but its text is still written.
		m_SkillLever.gameObject.SetActive ((immortal.starItem.starLevel>0));
		m_SkillLever.text =  (immortal.starItem.starLevel).ToString ();
		m_Variation.SetActive (immortal.specialType == 1);
		// Mana is first mapped to a key by PetsManager.Mana, then that key selects the sprite name
		// from ManaScoreDic1; MakePixelPerfect resizes the sprite to the new image.
		m_rank.spriteName = PetsManager.GetInst ().ManaScoreDic1[(PetsManager.GetInst ().Mana (immortal.mana))];
		m_rank.MakePixelPerfect ();
		// State 1 means deployed: Group is visible for any other state and Withdraw only at state
		// 1, so exactly one of the two shows.
		m_GroupBtn.SetActive (immortal.state != 1);
		m_WithdrawBtn.SetActive (immortal.state == 1);
		m_Spiritual.text = immortal.mana.ToString ();
		m_FightScore.text = immortal.battleScore.ToString ();
		SetMyName (immortal.name);
		LoadStar3D ();
	}
    /// <summary>
    /// Uses the normal shape when specialType is 0 and the mutate shape for any other value. It
    /// returns early when the chosen shape equals m_shapitem, so redrawing the same pet does not
    /// rebuild the model.
    /// </summary>
    private void LoadStar3D()
    {
        if (immortal.specialType == 0)
        {
            if (m_shapitem == (immortalBaseItem.shapeItem))
                return;
            Load3DCharacter(immortalBaseItem.shapeItem);
            m_shapitem = immortalBaseItem.shapeItem;
        }
        else
        {
            if (m_shapitem == (immortalBaseItem.mutateShapeItem))
                return;
            Load3DCharacter(immortalBaseItem.mutateShapeItem);
            m_shapitem = immortalBaseItem.mutateShapeItem;
        }
    }
	public override void OnStart(object param = null)
	{
		// param must be a boxed int. Unboxing null or another type throws. The value becomes the
		// tab index applied in OnOpenComplete.
		this.mIndex = (int)param;
	}
	//右侧容器
	public void PetsContainerItemEvent(int eventOp, ASUIItemBase item)
	{
		// Handles a click on a list cell. The selection is stored in PetsManager first and then
		// read back, so immortal, immortalBaseItem and the manager agree before each section
		// redraws.
		PetsItem go = item as PetsItem;         
		PetsManager.GetInst ().SetCurPets (go.pPets);
		immortal = PetsManager.GetInst ().GetCurPets ();
		immortalBaseItem = PetsManager.GetInst ().GetInternBase (immortal.id);
		Main ();
		Basic ();
		// SetRisinStar must run before RisingStar: it rebuilds addlist with empty slots for the
		// new pet, and RisingStar draws those slots.
		SetRisinStar ();
		RisingStar ();
		//安匝到洗练里面
		SetQualification ();
		SetNewQualification ();
	}
	//设置信息
	private void SetList()
	{
		//按照sss-d品质排序显示
		PetsManager.GetInst ().MImmortaleList.Sort (PetsManager.GetInst ().QualityImmortalCompare);
		m_FellowContain.SetContents (PetsManager.GetInst ().MImmortaleList.ToArray());

		// Pads the list with null cells up to six. With 3 pets the loop adds 3 placeholders,
		// giving 6 cells. With 6 pets the check passes but the loop adds none.
		if (PetsManager.GetInst ().MImmortaleList.Count < 7) {
			for (int i = PetsManager.GetInst ().MImmortaleList.Count; i < 6; i++) {
				//占位用
				m_FellowContain.container.AddItem (null);
			}
		}
		m_FellowContain.container.Reposition ();
		// Returns the scroll view to its start after the contents change.
		m_FellowContain.container.transform.parent.GetComponent<UIScrollView>().ResetPosition ();
		// Always reselects the first sorted pet, so after a star or resolve event, which are both
		// bound to SetList, the selection returns to the top of the list.
		PetsManager.GetInst ().SetCurPets (PetsManager.GetInst ().MImmortaleList [0]);
		immortal = PetsManager.GetInst ().GetCurPets ();
		immortalBaseItem = PetsManager.GetInst ().GetInternBase (immortal.id);
		currencyHelper.Init();
		Main ();
		Basic ();
		SetRisinStar ();
		RisingStar ();
		SetQualification ();
		SetNewQualification ();
	}
	/// <summary>
	/// 调用刷新被激活的灵兽数据
	/// </summary>
	/// <param name="id">Identifier.</param>
	public void RefreshActivePets(string id)
	{
		// Finds the list cell whose pet has the given instanceId, refreshes its data, replays its
		// selection click and marks it open. It stops at the first match and does nothing when no
		// cell matches.
		for (int i = 0; i < m_FellowContain.container.Count; i++) {
			
			ASUIItemBase ifo = m_FellowContain.container.GetItem (i);
			PetsItem item = ifo as PetsItem;
			if (item.pPets.instanceId == id) {
				//去数据更新
				item.Refresh ();
				//更新视图
				item.FellowSelectOnClick ();
				item.SetOpen ();
				break;
			}
		}
	}
	//等级进度特效
	public void ShowUpgradeBarEffect()
	{
		// Plays a sound, then a particle effect on the progress bar. The proxy is created on first
		// use and reused on later calls.
		UIFuncAudioManager.GetInstance().Play(210);
		if (mBarEffect == null)
		{
			mBarEffect = new ParticleEffectProxy(m_UpgradeProgress.gameObject);
		}
		mBarEffect.SetAttachToPanel(true);
		mBarEffect.SetScale(1f);
		mBarEffect.Play((23347).ToString(), false);          
	}
	//设置名字
	public void SetMyName(string name)
	{        
		// Prepends the colour prefix for the base quality to the name.
		m_Name.text = CommonTools.GetColorByQuality (immortalBaseItem.quality) + name;
	}   
	//Basic界面 属性 资质
    public void Basic()
	{
		// Builds one attribute row per entry in attrItem. When next-level values exist, the row's
		// add text is the gain at the same index, e.g. current 120 and next 150 give "+30" after
		// the colour prefix. When nextAttrItem is empty, every add text is empty.
		List<SoulAttrInfo> keyList = new List<SoulAttrInfo> ();
		for (int i = 0; i < immortal.upgradeItem.attrItem.Count; i++) {
			SoulAttrInfo info = new SoulAttrInfo();
			info.type =  immortal.upgradeItem.attrItem[i].attriType;
			info.value = immortal.upgradeItem.attrItem[i].attriValue;
			if (immortal.upgradeItem.nextAttrItem.Count > 0) {	
					if (immortal.upgradeItem.nextAttrItem [i].attriValue > 0 && immortal.upgradeItem.nextAttrItem [i] != null) {
						info.add = "[238918]"+"+"+(immortal.upgradeItem.nextAttrItem [i].attriValue-immortal.upgradeItem.attrItem [i].attriValue);
					} else {
						info.add = string.Empty;
					}
			} else
				info.add = string.Empty;
			keyList.Add (info);
		}
		m_AttriContain.SetContents (keyList.ToArray ());
		m_AttriContain.container.Reposition();
        m_QualificationsContain.SetContents(immortal.qualifiedItems.ToArray());
        m_QualificationsContain.container.Reposition();

        m_Level.text = string.Format(ManualLangCommon.GetString(1000661), immortal.upgradeItem.upgradeLevel);
        // Both sides are cast to float so integer division does not truncate: progress 30 of 120
        // gives 0.25. A progressMax of 0 yields NaN or Infinity rather than an exception.
        m_UpgradeProgress.value = (immortal.upgradeItem.progress * 1.0f) / (immortal.upgradeItem.progressMax * 1.0f);
        m_Value.text = immortal.upgradeItem.progress + "/" + immortal.upgradeItem.progressMax;
        // Max and UpPart are mutually exclusive: at or above upgradeMaxLevel only Max shows.
        m_Max.SetActive(immortal.upgradeItem.upgradeLevel >= (immortal.upgradeItem.upgradeMaxLevel));
        m_UpPart.SetActive(immortal.upgradeItem.upgradeLevel < (immortal.upgradeItem.upgradeMaxLevel));
		// This button appears only for base type 0.
		m_RebornBtn.SetActive (immortalBaseItem.type == 0);
		ItemCell item = CommonTools.GetItemCellForLite(immortal.upgradeItem.goods);
        m_UpgradeGoods.SetItemCell(item);
		//清修值加成
		m_Addition.text =string.Format(ManualLangCommon.GetString(95271),immortal.mana);
    }

    /// <summary>
    /// 方法绑定
    /// </summary>
    /// <param name="widget"></param>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        // Runs once per assembled widget and dispatches on the GameObject name; names not listed
        // are ignored. Each field stays null until its widget has been assembled, so the refresh
        // methods depend on assembly having finished.
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
			case "money_component_rolebag":
			{
				currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
			}
			break;
		//退出
		case "Exit":
			m_Exit = widget.widgetGo;
			// Closes the screen via SelfClose, which leads to OnCloseComplete and its
			// unsubscribing.
			UIEventListener.Get (widget.widgetGo).onClick = delegate {
				SelfClose();
			};
			break;
		//修改名字按钮
		case "QualityUpNameBtn":
			m_QualityUpNameBtn = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = SetName;
			break;
        case "StarContain":            
            mStarContain = widget as ContainerWidget;           
            break;
		case "CharactorModel":
			mModelPanel = widget.widgetGo;
			break;
        case "CharactorTexture":
            mModelTexture = widget.widgetGo.GetComponent<UITexture>();
            break;
        case "CharactorRotate":
            mCharacterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
            break;
		//战力值
		case "FightScore":
			m_FightScore = widget.widgetGo.GetComponent<UILabel> ();
			break;
		//人品名字
		case "Name":
			m_Name = widget.widgetGo.GetComponent<UILabel> ();
			break;
		//上阵
		case "GroupBtn":
			m_GroupBtn = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = Group;
			break;
		//撤回
		case "WithdrawBtn":
			m_WithdrawBtn = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = Withdraw;
			break;
		//炼化按钮
		case "RebornBtn":
			m_RebornBtn = widget.widgetGo;
			// Reborn and Reborn1 are wired crosswise: RebornBtn calls Reborn1 (resolve request),
			// RebornBtn1 calls Reborn (rebirth request with a level check).
			UIEventListener.Get (widget.widgetGo).onClick = Reborn1;
			break;
		case "RebornBtn1":
			m_RebornBtn1 = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = Reborn;
			break;
		//技能icon
		case "Skillicon":
			m_Skillicon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		//技能名字
		case "SkillLabel":
			m_SkillLabel = widget.widgetGo.GetComponent<UILabel> ();
			break;
		//技能等级
		case "SkillLever":
			m_SkillLever = widget.widgetGo.GetComponent<UILabel> ();
			break;
		//变异标记
		case "Variation":
			m_Variation = widget.widgetGo;
			break;
		//人物评价等级
		case "rank":
			m_rank = widget.widgetGo.GetComponent<UISprite> ();
			break;
		//人物法力值
		case "Spiritual":
			m_Spiritual = widget.widgetGo.GetComponent<UILabel> ();
			break;
		//图鉴按钮
		case "BookBtn":
			m_BookBtn = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = OpenBook;
			break;
		//Fellow容器
		case "FellowContain":
            m_FellowContain = widget as ContainerWidget;
            // Cell clicks in the pet list route to PetsContainerItemEvent. The cell prefab is
            // loaded by name, and EnsureComponent guarantees it carries PetsItem.
            m_FellowContain.container.OnItemEvent += PetsContainerItemEvent;
			PetsItem item = SteinGeneralUtils.EnsureComponent<PetsItem>( Module.LoadGameObject("PetsItem") );
            m_FellowContain.SetPrefab(item);
			break;

		case "BasicPanel":
			//基础面板
			m_BasicPanel = widget.widgetGo;
			break;
		//人物属性容器
		case "AttriContain":
			m_AttriContain = widget as ContainerWidget;
			PetAttriItem item1 = SteinGeneralUtils.EnsureComponent<PetAttriItem>( Module.LoadGameObject("AttrTemplate") );
			m_AttriContain.SetPrefab(item1);
			break;
		//人物资质容器
		case "QualificationsContain":
			m_QualificationsContain = widget as ContainerWidget;
			QualifTemplate item2 = SteinGeneralUtils.EnsureComponent<QualifTemplate>( Module.LoadGameObject("QualifTemplate1") );
			m_QualificationsContain.SetPrefab(item2);
			break;
		//升级进度条
		case "UpgradeProgress":
			m_UpgradeProgress = widget.widgetGo.GetComponent<UIProgressBar> ();
			break;
		//经验
		case "Value":
			m_Value = widget.widgetGo.GetComponent<UILabel> ();
			break;
		//等级
		case "Level":
			m_Level = widget.widgetGo.GetComponent<UILabel> ();
			break;
		//特效
		case "Effect":
			m_Effect = widget.widgetGo;
			break;
		//升级按钮
		case "UpgradeBtn":
			m_UpgradeBtn = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = Upgrade;
			break;
		//一键升级按钮
		case "UpgradeBtn1":
			m_UpgradeBtn1 = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = OneUpgrade;
			break;
		//清修值
		case "Addition":
			m_Addition = widget.widgetGo.GetComponent<UILabel> ();
			break;
		//满
		case "Max":
			m_Max = widget.widgetGo;
			break;
		//升级
		case "UpPart":
			m_UpPart = widget.widgetGo;
			break;
            //升级用到道具组件
        case "UpgradeGoods":                                        
            m_UpgradeGoods = widget.widgetGo.AddComponent<CommonConsumeHelper>();
            m_UpgradeGoods.Init(false, true);
            break;
		//升星界面容器
		case "AddContain":
			m_AddContain = widget as ContainerWidget;
			// Clicks on a star slot route to PetsAddItemEvent, which opens the candidate popup for
			// that slot.
			m_AddContain.container.OnItemEvent += PetsAddItemEvent;
			PetsAddItem item5 = SteinGeneralUtils.EnsureComponent<PetsAddItem>( Module.LoadGameObject("PetsAddItem") );
			m_AddContain.SetPrefab(item5);
			break;
		//升星用到的道具
		case "RisingUpgradeGoods":	
			m_RisingUpgradeGoods = widget.widgetGo;
			break;
		//icon
		case "Risingicon":
			m_Risingicon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		//品质
		case "Risingquality":
			m_Risingquality = widget.widgetGo.GetComponent<UISprite>();
			break;
		//特效
		case "Risingeffect":
			m_Risingeffect = widget.widgetGo;
			break;
		//升星界面星星容器
		case "RisingStarContain":
			m_RisingStarContain = widget as ContainerWidget;
			break;
		//升星Btn
		case "UpStartBtn":
			m_UpStartBtn = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = UpStartOnClik;
			break;
		//技能描述
		case "skillup":
		
			m_skillup = widget.widgetGo.GetComponent<UILabel> ();
			break;
		//属性
		case "attup":
			m_attup = widget.widgetGo.GetComponent<UILabel> ();
			break;
		//描述
		case "desc":
			m_desc = widget.widgetGo.GetComponent<UILabel> ();
			break;
		//消耗幻灵石数量
		case "consume":
			m_consume = widget.widgetGo.GetComponent<UILabel> ();
			break;
		//升星弹出面板
		case "RisingPanel":
			m_RisingPanel = widget.widgetGo;
			// Clicking the popup background cancels it, the same as negtive_btn.
			UIEventListener.Get (widget.widgetGo).onClick = CancelPetsStar;
			break;
			//特效
		case "polish_effect":
			EffectObj = widget.widgetGo;
			break;
		case "positive_btn":
			m_positive_btn = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = SetPetStar;
			break;
		case "negtive_btn":
			m_negtive_btn = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = CancelPetsStar;
			break;
		//升星弹出面板容器
		case "RisingContain":
			m_RisingContain = widget as ContainerWidget;
			// A click on a candidate only records it as template; nothing is placed until
			// positive_btn calls SetPetStar.
			m_RisingContain.container.OnItemEvent += RingsContainerItemEvent;              
			PetsDevourItem item7 = SteinGeneralUtils.EnsureComponent<PetsDevourItem>( Module.LoadGameObject("PetsStarItem") );
			m_RisingContain.SetPrefab(item7);
			break;
		case "currentProperty":
			m_currentProperty = widget.widgetGo;
			break;
		case "currentType":
			m_currentType = widget.widgetGo;
			break;
		case "cuurentQualificationsContain":
			m_cuurentQualificationsContain = widget as ContainerWidget;
			// The current and new washing columns use the QualifTemplate prefab, while the basic
			// tab uses QualifTemplate1.
			QualifTemplate item3 = SteinGeneralUtils.EnsureComponent<QualifTemplate>( Module.LoadGameObject("QualifTemplate") );
			m_cuurentQualificationsContain.SetPrefab(item3);
			break;
		case "cuurentFightScore":
			m_cuurentFightScore = widget.widgetGo.GetComponent<UILabel> ();
			break;
		case "currentSpiritual":
			m_currentSpiritual = widget.widgetGo.GetComponent<UILabel> ();
			break;
		case "newProperty":
			m_newProperty = widget.widgetGo;
			break;
		case "newType":
			m_newType = widget.widgetGo;
			break;
		case "newQualificationsContain":
			m_newQualificationsContain = widget as ContainerWidget;
			QualifTemplate item4 = SteinGeneralUtils.EnsureComponent<QualifTemplate>( Module.LoadGameObject("QualifTemplate") );
			m_newQualificationsContain.SetPrefab(item4);
			break;
		case "newFightScore":
			m_newFightScore = widget.widgetGo.GetComponent<UILabel> ();
			break;
		case "newSpiritual":
			m_newSpiritual = widget.widgetGo.GetComponent<UILabel> ();
			break;
        case "pulpWashingGoods":
            m_pulpWashingGoods = widget.widgetGo.AddComponent<CommonConsumeHelper>();
            m_pulpWashingGoods.Init(false, true);
            break;
		case "Default":
			m_Default = widget.widgetGo;
			break;
		case "FightUp":
			m_FightUp = widget.widgetGo.GetComponent<UISprite> ();
			break;
		case "SprUp":
			m_SprUp = widget.widgetGo.GetComponent<UISprite> ();
			break;
		case "Recommend":
			m_Recommend = widget.widgetGo.GetComponent<UISprite> ();
			break;
		//保存
		case "keepBtn":
			m_keepBtn = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = KeepOnClik;
			break;
		//洗练
		case "washingBtn":
			m_washingBtn = widget.widgetGo;
			UIEventListener.Get (widget.widgetGo).onClick = WashingClik;
			break;
		case "NoMaxSart":
			NoMaxSart = widget.widgetGo;
			break;
		case "SartMax":
			SartMax = widget.widgetGo;
			break;
		//基础Toggle
		case "BasicBtn":
			mBasicBtn = widget.widgetGo.GetComponent<UIToggle> ();
			// Each tab toggle only records its index in toggleindex. The basic and washing tabs
			// also refresh every list cell through OnGoodsAndTockenUpdateInvoke.
			UIEventListener.Get (widget.widgetGo).onClick = BasicClik;
			break;
		case "RisingstarBtn":
			mRisingstarBtn = widget.widgetGo.GetComponent<UIToggle> ();
			UIEventListener.Get (widget.widgetGo).onClick = RisingstarClik;
			break;
		case "PulpWashingBtn":
			mPulpWashingBtn = widget.widgetGo.GetComponent<UIToggle> ();
			UIEventListener.Get (widget.widgetGo).onClick = PulpWashingClik;
			break;
        }
    }
	private void BasicClik(GameObject g)
	{
		// Recomputes each list cell's indicator. GetItem is cast with as, so the loop assumes
		// every cell is a PetsItem.
		toggleindex = 0;
		//刷左侧小红点
		for (int i = 0; i < m_FellowContain.container.Count; i++) { 
			PetsItem item = m_FellowContain.container.GetItem (i) as PetsItem;
			item.OnGoodsAndTockenUpdateInvoke ();
		}

	}
	private void RisingstarClik(GameObject g)
	{
		toggleindex = 1;
	}
	private void PulpWashingClik(GameObject g)
	{
		toggleindex = 2;
		//刷左侧小红点
		for (int i = 0; i < m_FellowContain.container.Count; i++) { 
			PetsItem item = m_FellowContain.container.GetItem (i) as PetsItem;
			item.OnGoodsAndTockenUpdateInvoke ();
		}
	}
	//设置Toggle状态
	private void SetToggle()
	{
		// Applies toggleindex to the three toggles, so only the matching tab is checked.
		mBasicBtn.Set (toggleindex == 0);
		mRisingstarBtn.Set (toggleindex == 1);
		mPulpWashingBtn.Set (toggleindex == 2);
	}

	#region 升星
	//升星数据初始化
	private List<ImmortalItem> addlist = new List<ImmortalItem>();


	//升星左侧数据
	public void SetRisinStar()
	{		
		
		// Resets addlist to starItem.num empty slots and drops any earlier picks. For example, num
		// 3 gives [null, null, null], and SetPetStar fills the slots one at a time.
		addlist.Clear ();
		for (int i = 0; i < immortal.starItem.num; i++) {
			addlist.Add (null);
		}
	}
	//升星右侧数据刷新
	public void RisingStar()
	{


		// Draws the slots and the pet's item frame. Quality 4 to 7 each select their own effect
		// id; any other quality passes -1.
		m_AddContain.SetContents (addlist.ToArray());
		m_Risingicon.IconID = immortalBaseItem.iconId;
		CommonTools.SetQuality (m_Risingquality, immortalBaseItem.quality);
		switch (immortalBaseItem.quality) {
		case 4:
			CommonTools.SetGoodsEffect (m_Risingeffect, 23493);
			break;

		case 5:
			CommonTools.SetGoodsEffect (m_Risingeffect, 23492);
			break;

		case 6:
			CommonTools.SetGoodsEffect (m_Risingeffect, 23491);
			break;

		case 7:
			CommonTools.SetGoodsEffect (m_Risingeffect, 23494);
			break;

		default:
			CommonTools.SetGoodsEffect (m_Risingeffect, -1);
			break;
		}
		CommonTools.SetPetsPrecisionGrid (m_RisingStarContain.widgetGo ,immortal.starItem.starLevel, immortal.starItem.starMaxLevel);
		// Shows the upgrade part while below starMaxLevel and the max marker once the level is
		// reached or passed.
		NoMaxSart.SetActive ((immortal.starItem.starLevel < immortal.starItem.starMaxLevel));
		SartMax.SetActive ((immortal.starItem.starLevel >= immortal.starItem.starMaxLevel));
		m_desc.text = immortal.starItem.effects;
		m_consume.text = immortal.starItem.star.ToString ();
	}

	//升星OnClick
	public void UpStartOnClik(GameObject g)
	{
		// The guard checks ringstart, which is filled only when a slot is clicked, so before any
		// slot click it shows the hint and sends nothing.
		if (ringstart.Count <= 0) {
			AlertHelper.Text (ManualLangCommon.GetString(95279), 3.0f);
			return;
		}
		string  TemStr = string.Empty;
		// Joins the instanceIds of filled slots, each followed by a comma: ids "a" and "c" in
		// slots 0 and 2 give "a,c,", keeping the trailing comma.
		for (int i = 0; i < addlist.Count; i++) {
			if (addlist [i] != null)
				TemStr += addlist [i].instanceId + ",";
		}
		C1363_ImmortalStarReqMessage message = new C1363_ImmortalStarReqMessage ();
		message.instanceId = immortal.instanceId;
		message.consumeInstanceIds = TemStr;
		Notification not = GameServerHelper.GetInstance ().GetMessage (1363);
		not.SetData (message);
		GameServerHelper.GetInstance ().SendMessage (not);
	}

	//升星容器点击
	public void PetsAddItemEvent(int eventOp, ASUIItemBase item)
	{
		// Remembers the clicked slot's id in defe, which SetPetStar later uses directly as an
		// index into addlist, and drops any earlier popup pick.
		defe = 0;
		PetsAddItem go = item as PetsAddItem;

		if (template != null) 
		{
			template = null;
		}
		defe = go.id;
		//移除灵兽容器里面包含的列
		ringstart.Clear ();
		for (int i = 0; i < PetsManager.GetInst ().MImmortaleList.Count; i++) {
			if (PetsManager.GetInst ().MImmortaleList [i] != null) {
				ImmortalItem itemm = PetsManager.GetInst ().MImmortaleList [i];
				// A candidate must be undeployed (state not 1), share the current pet's
				// starItem.star value and be a different instance. Candidates already placed in
				// any slot are flagged isSelect, so SetPetStar can reject them.
				if (itemm.state != 1 && itemm.starItem.star == immortal.starItem.star && itemm.instanceId != immortal.instanceId) {
					ImmortalStarItem t = new ImmortalStarItem ();
					t.item = itemm;
					for (int j = 0; j < addlist.Count; j++) {
						if (addlist [j] != null && addlist [j].instanceId == PetsManager.GetInst ().MImmortaleList [i].instanceId) {
							t.isSelect = true;
						}
					}
					ringstart.Add (t);
				}
			}
		}
		// Clears the container before setting contents so candidates from an earlier slot click do
		// not remain.
		m_RisingContain.container.Clear ();
		m_RisingContain.SetContents (ringstart.ToArray());

		m_RisingContain.container.Reposition ();
        // With no candidates the hint is shown and the popup stays closed, but the emptied list is
        // still set into the container.
        if (ringstart.Count <= 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(95279), 3.0f);
		    return;
        }
        m_RisingPanel.SetActive(true);
        
	}
	//升星容器弹出
	public void RingsContainerItemEvent(int eventOp, ASUIItemBase item)
	{
		//升星弹出面板容器选择模板
		template = item as PetsDevourItem;	
	}
	//替换
	private void SetPetStar(GameObject g)
	{
		// Fills slot defe in one of two ways. With no popup pick and an empty slot, the first
		// candidate is used. With a pick, that candidate is placed unless flagged isSelect. A
		// flagged choice shows a hint and leaves the popup open.
		bool ischeck = false;

		if (addlist [defe] == null &&  ringstart.Count > 0  && template == null) {
			addlist[defe] = ringstart[0].item;
			ischeck =  ringstart[0].isSelect;
		}
		if (template != null) {
			ischeck = template.pPets.isSelect;
			if (!ischeck) {
				addlist [defe] = template.pPets.item;
			}
		}
		if (ischeck) {
			AlertHelper.Text (ManualLangCommon.GetString(95282), 3.0f);
			return;
		}
		// Redraws the slot container from addlist; the popup is hidden only on this path.
		m_AddContain.container.Clear ();
		m_AddContain.SetContents (addlist.ToArray ());
		m_AddContain.container.Reposition ();

		m_RisingPanel.SetActive (false);
	}
	//取消
	private void CancelPetsStar(GameObject g)
	{
		// Hides the popup without touching addlist or the template pick.
		m_RisingPanel.SetActive (false);
	}
    #endregion
	#region 洗练
	//洗练(人物洗练属性)
	public void SetQualification()
	{

		// Re-reads the current pet from PetsManager and overwrites immortal and immortalBaseItem
		// before drawing. It also rewrites the header's mutation mark, rank, mana and score, the
		// same values Main sets.
		ImmortalItem immortalItem = PetsManager.GetInst ().GetCurPets ();
		immortal = immortalItem;
		immortalBaseItem = PetsManager.GetInst ().GetInternBase (immortal.id);
		m_currentType.SetActive(immortal.specialType == 1);
		m_cuurentQualificationsContain.container.Clear();
		m_cuurentQualificationsContain.SetContents(immortal.qualifiedItems.ToArray());
		m_cuurentQualificationsContain.container.Reposition();
		m_cuurentFightScore.text = immortal.battleScore.ToString ();
		m_currentSpiritual.text = immortal.mana.ToString ();

		ItemCell item = CommonTools.GetItemCellForLite(immortal.washingItem.goods);
        m_pulpWashingGoods.SetItemCell(item);

		m_Variation.SetActive(immortal.specialType == 1);
		m_rank.spriteName = PetsManager.GetInst().ManaScoreDic1[(PetsManager.GetInst().Mana(immortal.mana))];
		m_rank.MakePixelPerfect();
		m_Spiritual.text = immortal.mana.ToString();
		m_FightScore.text = immortal.battleScore.ToString();
		
	}
	//洗练(人物下一级洗练属性)
	public void SetNewQualification()
	{
		// Reset first so a previous pet's result is not shown when the new pet has no entry in
		// mNewDic.
		washingItem = null;
		// mNewDic is keyed by instanceId and holds the unsaved washing result for each pet.
		if (PetsManager.GetInst ().mNewDic.ContainsKey (immortal.instanceId)) {
			washingItem = PetsManager.GetInst ().mNewDic [immortal.instanceId];
		}
		if (washingItem == null) {
			m_newProperty.SetActive (false);
			m_Default.SetActive (true);

		} else {
			m_newProperty.SetActive (true);
			m_Default.SetActive (false);
			m_newType.SetActive (washingItem.specialType == 1);
			m_newQualificationsContain.container.Clear ();
			m_newQualificationsContain.SetContents (washingItem.newQualifiedItem.ToArray ());
			m_newQualificationsContain.container.Reposition ();
			m_newFightScore.text = washingItem.battleScore.ToString ();
			m_newSpiritual.text = washingItem.mana.ToString ();
			// Each arrow compares the washed value with the current one, e.g. new score 1500
			// against 1200.
			SetuP (m_FightUp, washingItem.battleScore, immortal.battleScore);
			SetuP (m_SprUp, washingItem.mana, immortal.mana);
			m_Recommend.gameObject.SetActive (washingItem.battleScore > immortal.battleScore);
		}
	}
	/// <summary>
	/// 洗练成功弹出成功粒子
	/// </summary>
	public void SuccessfuPulpWashing()
	{
		// Lazily creates one particle proxy on EffectObj and replays it; OnStop terminates it.
		if (effectProxy == null)
		{
			effectProxy = new ParticleEffectProxy(EffectObj);
		}
		effectProxy.SetAttachToPanel(true);
		effectProxy.SetScale(1f);
		effectProxy.Play((23263).ToString(), false);

		UIFuncAudioManager.GetInstance().Play(206);
	}
	//保存
	public void KeepOnClik(GameObject g)
	{       
		// Sends the save request for the current pet's pending washing result.
		C1370_ImmortalWashingSaveReqMessage message = new C1370_ImmortalWashingSaveReqMessage ();
		message.instanceId = immortal.instanceId;
		Notification not = GameServerHelper.GetInstance ().GetMessage (1370);
		not.SetData (message);
		GameServerHelper.GetInstance ().SendMessage (not);
	}
	//洗练
	public void WashingClik(GameObject g)
	{

        // Asks for confirmation through AlertHelper.openAlert only when a pending result exists
        // with specialType 1 and the current pet's specialType is not 1; the send is passed as its
        // callback. In every other case the request goes out at once.
        if (washingItem != null && immortal.specialType != 1 && washingItem.specialType == 1)
        {
            AlertHelper.openAlert(ManualLangCommon.GetString(60110), ManualLangCommon.GetString(95280), ManualLangCommon.GetString(12004), OnClickCancelConfirm, ManualLangCommon.GetString(12005));
        }
        else
        {
            OnClickCancelConfirm(null);
        }
		
	}
   void OnClickCancelConfirm(object o)
	{
		// Despite its name, this sends the washing request for the current pet; its argument is
		// ignored.
		C1369_ImmortalWashingReqMessage message = new C1369_ImmortalWashingReqMessage ();
		message.instanceId = immortal.instanceId;
		Notification not = GameServerHelper.GetInstance ().GetMessage (1369);
		not.SetData (message);
		GameServerHelper.GetInstance ().SendMessage (not);
	}
	//洗练属性箭头指向
	private void SetuP(UISprite spr,int isUp,int isDw)
	{
		// isUp is the new value and isDw the current one. For new 1500 against current 1200, isUp
		// < isDw is false, so the second sprite name is used, and the sprite shows because the
		// values differ.
		spr.spriteName = isUp < isDw ? "ty-jt-h" : "ty-jt-l";
		spr.gameObject.SetActive (isUp != isDw);
	}
    #endregion

    #region 网络通信
    /// <summary>
    /// 修改名称
    /// </summary>
    /// <param name="g"></param>
    public void SetName(GameObject g)
    {
		// Opens the pets module with view argument 3.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefinePets.MODULE_ID, 3);
    }
	/// <summary>
	/// 上阵
	/// </summary>
	/// <param name="g"></param>
	public void Group(GameObject g)
	{
        // The player's level must be at least battleRoleLevel: with a requirement of 30, a
        // level-30 player sends state 1, while a level-29 player gets a hint naming 30.
        if (immortalBaseItem.battleRoleLevel <= RoleCharacter.GetInstance().RolePlayer.Level)
        {
            C1364_ImmortalBattleReqMessage message = new C1364_ImmortalBattleReqMessage();
            message.instanceId = immortal.instanceId;
            message.state = 1;
            Notification not = GameServerHelper.GetInstance().GetMessage(1364);
            not.SetData(message);
            GameServerHelper.GetInstance().SendMessage(not);
        }
        else
        {
            AlertHelper.Text(string.Format(ManualLangCommon.GetString(95284), immortalBaseItem.battleRoleLevel.ToString()), 3.0f);
        }
	}
	/// <summary>
	/// 撤回
	/// </summary>
	/// <param name="g"></param>
	public void Withdraw(GameObject g)
	{
		// Same request type as Group, with state 0 and no level check.
		C1364_ImmortalBattleReqMessage message = new C1364_ImmortalBattleReqMessage ();
		message.instanceId = immortal.instanceId;
        message.state = 0;
		Notification not = GameServerHelper.GetInstance ().GetMessage (1364);
		not.SetData (message);
		GameServerHelper.GetInstance ().SendMessage (not);
	}
	/// <summary>
	/// 炼化按钮
	/// </summary>
	/// <param name="g"></param>
	public void Reborn(GameObject g)
	{
		// Pets below upgrade level 2 get a hint and no request is sent.
		if (immortal.upgradeItem.upgradeLevel < 2) {
			AlertHelper.Text (ManualLangCommon.GetString(95281), 3.0f);
			return;
		}
		C1365_ImmortalRebirthViewReqMessage message = new C1365_ImmortalRebirthViewReqMessage ();
		message.instanceId = immortal.instanceId;
		Notification not = GameServerHelper.GetInstance ().GetMessage (1365);
		not.SetData (message);
		GameServerHelper.GetInstance ().SendMessage (not);
	}
	/// <summary>
	/// 炼化按钮
	/// </summary>
	/// <param name="g"></param>
	public void Reborn1(GameObject g)
	{
		// Sends the resolve view request for the current pet with no level check.
		C1367_ImmortalResolveViewReqMessage message = new C1367_ImmortalResolveViewReqMessage ();
		message.instanceId = immortal.instanceId;
		Notification not = GameServerHelper.GetInstance ().GetMessage (1367);
		not.SetData (message);
		GameServerHelper.GetInstance ().SendMessage (not);
	}
	/// <summary>
	/// 打开图鉴
	/// </summary>
	/// <param name="g"></param>
	public void OpenBook(GameObject g)
	{
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefinePets.MODULE_ID, 1);
	}
	/// <summary>
	/// 升级按钮一级升级
	/// </summary>
	/// <param name="g"></param>
	public void Upgrade(GameObject g)
	{
		C1362_ImmortalUpgradeReqMessage message = new C1362_ImmortalUpgradeReqMessage ();
		message.instanceId = immortal.instanceId;
		// Upgrade and OneUpgrade differ only in type: 0 here, 1 for the one-click upgrade.
		message.type = 0;
		Notification not = GameServerHelper.GetInstance ().GetMessage (1362);
		not.SetData (message);
		GameServerHelper.GetInstance ().SendMessage (not);
	}
	/// <summary>
	/// 一键升级按钮
	/// </summary>
	/// <param name="g"></param>
	public void OneUpgrade(GameObject g)
	{
		C1362_ImmortalUpgradeReqMessage message = new C1362_ImmortalUpgradeReqMessage ();
		message.instanceId = immortal.instanceId;
		message.type = 1;
		Notification not = GameServerHelper.GetInstance ().GetMessage (1362);
		not.SetData (message);
		GameServerHelper.GetInstance ().SendMessage (not);
	}
    #endregion

    public override void OnOpenBegin()
    {
    }

    /// <summary>
    /// 打开界面调用
    /// </summary>
    public override void OnOpenComplete()
    {
        // SetList runs first so immortal is set before the tab is applied. mIndex comes from
        // OnStart. Star and resolve events rebuild the whole list and reselect the first pet.
        // Upgrade and rebirth redraw the header and basic tab, and battle redraws only the header.
        base.OnOpenComplete();
        SetList();
        toggleindex = mIndex;
        SetToggle();
        // Each += here has a matching -= in OnCloseComplete. Without them, every reopen would add
        // another handler, and one event would redraw several times or reach a closed screen.
        PetsManager.GetInst().OnImmortalUpgradeInvoke += Main;
        PetsManager.GetInst().OnImmortalUpgradeInvoke += Basic;
        PetsManager.GetInst().OnImmortalStarInvoke += SetList;
        PetsManager.GetInst().OnImmortalBattleInvoke += Main;
        PetsManager.GetInst().OnImmortalRebirthInvoke += Main;
		PetsManager.GetInst().OnImmortalRebirthInvoke += Basic;

        PetsManager.GetInst().OnImmortalResolveInvoke += SetList;


    }
	/// <summary>
	/// 关闭界面调用
	/// </summary>
	public override void OnCloseComplete()
	{
		// Clears the list, removes the same handlers added on open and releases the preview unit.
		// Resetting m_shapitem makes LoadStar3D rebuild the model next time.
		base.OnCloseComplete();
		//Left容器清理
		m_FellowContain.container.Clear ();

		PetsManager.GetInst().OnImmortalUpgradeInvoke -= Main;
		PetsManager.GetInst().OnImmortalUpgradeInvoke -= Basic;
		PetsManager.GetInst().OnImmortalStarInvoke -= SetList;
		PetsManager.GetInst().OnImmortalBattleInvoke -= Main;
		PetsManager.GetInst().OnImmortalRebirthInvoke -= Main;
        PetsManager.GetInst().OnImmortalRebirthInvoke -= Basic;

        PetsManager.GetInst().OnImmortalResolveInvoke -= SetList;


        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
            m_shapitem = null;
        }
	}

	public override void OnStop(object param = null)
	{
		// Stops and drops the washing success effect so a later open creates a fresh proxy.
		if (effectProxy != null)
		{
			effectProxy.Terminate();
			effectProxy = null;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

   

	/// <summary>
	/// Fixed overrides of the base class: main layer, "Main" displayer, full screen, and Zoom as
	/// the open animation.
	/// </summary>
	public override string DefaultLayer
	{
		get { return "main"; }
	}

    public override string Displayer
    {
        get { return "Main"; }
    }

 
	public override bool FullScreen
	{
		get { return true; }
	}

    static Dictionary<string, int> bbu = null;
    private void Load3DCharacter(ShapeItem shapeItem)
    {
        // The texture is hidden first; a null shape returns early and leaves it hidden, so no
        // stale model shows.
        mModelTexture.gameObject.SetActive(false);
        if (shapeItem == null)
        {
            return;
        }
		// Any existing unit is removed before the new one is built, so only one preview model is
		// held.
		if (mTxChar != null) {

			UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
			mTxChar = null;
		}
        
        // The prototype is built from the shape's bipId as a string and its item list.
        SpriteProtoData proto = SpriteProtoData.Create(shapeItem.bipId.ToString(), shapeItem.items, false);
        if (mTxChar == null)
        {
			mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(proto);
            mTxChar.Enable();
            mModelTexture.mainTexture = mTxChar.texture;
            mOriModelPos = mTxChar.model.transform.position;
            RenderTextureUnit rtu = RenderTextureMngr.Instance().Get(mTxChar.Name);
            // Switches the preview camera to perspective with a 37 degree field of view.
            rtu.camera.orthographic = false;
            rtu.camera.fieldOfView = 37f;
            // Scale is stored in percent: 150 gives 1.5 and 100 gives 1.0.
            mTxChar.model.SetModelScale(shapeItem.scale / 100f);
            mCharacterRotate.SetRotate(141, 0);
            
        }
        else
        {
            mTxChar.model.ChangeView(proto.bipResName, proto.bodypartDic);
            mTxChar.model.SetModelScale(shapeItem.scale / 100f);
        }
        mTxChar.model.PlayerRest();
        mCharacterRotate.target = mTxChar.model.transform;
        // Aims the preview camera at a point 0.75 units above the model's origin.
        RenderTextureMngr.Instance().Get(mTxChar.Name).camera.transform.LookAt(mTxChar.model.transform.position + Vector3.up * 0.75f);
        mCharacterRotate.SetPerspectiveRotate();

        // Shifts the model down by y/100 and by -47.3 along z; with y 50 the model drops 0.5
        // units. This runs after the camera is aimed, so the camera keeps its earlier orientation.
        mTxChar.model.transform.position -= new Vector3(0, immortalBaseItem.y / 100f, 47.3f);
        mModelTexture.gameObject.SetActive(true);
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.Zoom; }
    }
}
