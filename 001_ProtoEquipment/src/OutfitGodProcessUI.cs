/*
 * Drives a full-screen equipment process screen with three modes (6, 7 and 8, tied to the upgrade,
 * strength and fly toggles) that share one item list and one current selection. OnStart picks the
 * mode from its parameter, showProcess lays out and resets the toggles, and OnOpenComplete opens
 * the sub-view for that mode. Switching modes refills the list from the equipment manager's outfit
 * slots and sends a SWITCH_UI command. Picking a row stores it in currentOutfit and
 * curOutfitProcessData, and RefreshOutfit sends the mode's request command with it. The close
 * button closes all three sub-views before the screen itself.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ProtoEquipment;

public class OutfitGodProcessUI : ASteinUIBase 
{
	/// <summary>
	/// Slot indices that SortEquipmentShowList moves to the front of the list, weapon first and
	/// ring second.
	/// </summary>
	private const int WEAPONPOS = 4;
	private const int RINGPOS = 9;
	/// <summary>
	/// Current mode: -1 until chosen; 6, 7 and 8 match the upgrade, strength and fly toggles, and 0
	/// is set when OnStart receives an item directly.
	/// </summary>
	public int curProcessType = -1;
	private GoodsContainerType currentOutfitSource;
	private ItemCell currentOutfit;
	/// <summary>
	/// Only read by RefreshOutfit's early-out guard, where a non-null value lets the refresh go on
	/// even without currentOutfit.
	/// </summary>
	public  ItemCell currentSynthesis;
	public  ContainerWidget outfitContainer;
	private CommonCurrencyHelper moneyHelper;
	
	private EquipmentData outfitData
	{
		get { return currentOutfit.data as EquipmentData; }
	}
	/// <summary>
	/// The selected list entry; it travels as the payload of the request commands and of the
	/// sub-views opened for each mode.
	/// </summary>
	private OutfitProcessData curOutfitProcessData;
	private OutfitProcessData curOutfitSynthesisProcessData;
	private UISprite mFaZhenBgSprite;
	private GameObject NoEquip;
	private UILabel mNoEquipLabel;
	private UIToggle mStrengthGodToggle;
	private UIToggle mUpgradeGodToggle;
	private UIToggle mFlyGodToggle;
	private UIScrollView mScrollview;
	private UILabel mFight;
	private GameObject closeBtnObj;
	private OutfitProcessItem mSelectItem;
	private static Dictionary<string,int> bas;
	/// <summary>
	/// Anchor for stacking the mode toggles, captured from the upgrade toggle's local position at
	/// assembly, so that widget must be assembled before showProcess runs.
	/// </summary>
	private Vector3 posVector3 = Vector3.one;
	/// <summary>
	/// One slot per mode toggle (0 upgrade, 1 strength, 2 fly); a null slot means that toggle is
	/// not shown, and both showProcess's layout and OnStart's default choice skip it.
	/// </summary>
	private GameObject[] ItemsList = new GameObject[3];
	/// <summary>
	/// Binds widgets by their GameObject name as the UI is assembled; names not listed are ignored.
	/// The money helper is added here but only initialised in OnOpenComplete.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "close_btn":
			{
				closeBtnObj = widget.widgetGo;
			}
				break;
			case "strengthGod_toggle":
				{
					this.mStrengthGodToggle = widget.widgetGo.GetComponent<UIToggle>();
				}
				break;
			case "upgradeGod_toggle":
				{
					this.mUpgradeGodToggle = widget.widgetGo.GetComponent<UIToggle>();
					posVector3 = mUpgradeGodToggle.transform.localPosition;
				}
				break;
			case  "flyGod_toggle":
				{
					mFlyGodToggle = widget.widgetGo.GetComponent<UIToggle>();
				}
				break;
			case "money_component":
			{
				this.moneyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
			}
                break;
			case "NoEquip":
			{
				this.NoEquip = widget.widgetGo;
				this.mNoEquipLabel = widget.widgetGo.GetComponent<UILabel>();
			}
                break;
			case "outfit_list_scroll":
			{
				this.mScrollview = widget.widgetGo.GetComponent<UIScrollView>();
                }
                break;
            case "outfit_container":
                {
                    this.outfitContainer = widget as ContainerWidget;
                }
                break;
            case "left_fazhen_bg":
                {
                    this.mFaZhenBgSprite = (widget as SUISpriteWidget).sprite;
                }
                break;
			case "fight_power_label":
			{
				this.mFight = (widget as SUILableWidget).lable;
			}
                break;
		}
	}

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

// Item clicks in the outfit list reach HandleOnOutfitSelectedEvent; every row is built from the
// loaded prefab with an OutfitProcessItem ensured on it.
outfitContainer.container.OnItemEvent+= HandleOnOutfitSelectedEvent;
        OutfitProcessItem prefabscript = SteinGeneralUtils.EnsureComponent<OutfitProcessItem>(Module.LoadGameObject("outfit_process_outfit_item"));
		this.outfitContainer.SetPrefab(prefabscript);
    }

    /// <summary>
    /// Records the clicked row, but only replaces the current selection when the row's data carries
    /// a real item; RefreshOutfit runs either way, so a click on an empty row can re-send the
    /// request for the previous item.
    /// </summary>
    private void HandleOnOutfitSelectedEvent(int eventOp,ASUIItemBase item)
	{
		OutfitProcessItem select = item as OutfitProcessItem;
		mSelectItem = select;
		OutfitProcessData data = item.GetData() as OutfitProcessData;
		if (data != null && data.itemData.data != null)
		{
			this.currentOutfit = data.itemData;
			this.currentOutfitSource = data.containerType;
			this.curOutfitProcessData = data;
		}
        this.RefreshOutfit();
	}
    
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Runs showProcess first, which also clears all toggles, then picks the mode the parameter
    /// asks for; OnOpenComplete later acts on the curProcessType left here.
    /// </summary>
    public override void OnStart(object param)
    {
		showProcess();
		if (param == null) {
			curOutfitProcessData = null;
			currentOutfit = null;
			// With no parameter the first visible toggle wins: slot 0 gives 6, slot 1 gives 7,
			// slot 2 gives 8; the break after the switch stops at that first non-null slot, and if
			// all are null the mode stays as it was.
			for (int i = 0; i < ItemsList.Length; i++)
			{
				if (ItemsList[i] == null) continue;
				switch (i) {
				case 0:
					curProcessType = 6;
					break;
				case 1:
					curProcessType = 7;
					break;
				case 2:
					curProcessType = 8;
					break;
				}
				break;
			}
		} else {
			
			if(param is int)
			{
				this.curOutfitProcessData = null;
				this.currentOutfit = null;
				// When the module's UIbase is set the mode is applied at once, which refills the
				// list and sends SWITCH_UI; otherwise only the number is stored for
				// OnOpenComplete.
				if((base.Module as OutfitProcessModule).UIbase != null)
				{
					this.SelectToggle((int)param);
				} else 
				{
					this.curProcessType = (int)param;
				}
				
			}else 
			{
				// Any other parameter is taken as an OutfitProcessData to preselect. Mode 0
				// matches no branch in RefreshOutfit or OnOpenComplete, so neither sends a request
				// nor opens a sub-view here.
				OutfitProcessData data = param as OutfitProcessData;
				curProcessType = 0;
				this.currentOutfit = data.itemData;
				this.currentOutfitSource = data.containerType;
				this.curOutfitProcessData = data;
                this.RefreshOutfit();
			}
		}
    }

	public void showProcess()
	{
		// Each slot receives the toggle's GameObject or null from the function manager, depending
		// on that function's state.
		ItemsList[0] = FunctionDataManager.GetInstance().SetObjectActiveByFunState(mUpgradeGodToggle.gameObject, FunctionDataManager.UPGRADE_GOD);
		ItemsList[1] = FunctionDataManager.GetInstance().SetObjectActiveByFunState(mStrengthGodToggle.gameObject, FunctionDataManager.STRENGTH_GOD);
		ItemsList[2] = FunctionDataManager.GetInstance().SetObjectActiveByFunState(mFlyGodToggle.gameObject, FunctionDataManager.FLY_GOD);

		// Visible toggles are packed downward 110 units apart from the anchor: if the strength
		// slot is null, upgrade sits at anchor y and fly at y - 110.
		int index = 0;
		for (int i = 0; i < ItemsList.Length; i++) {
			GameObject go = ItemsList[i];
			if(go == null) continue;
			go.transform.localPosition = new Vector3(posVector3.x, posVector3.y - index * 110,posVector3.z);
			index ++;
		}

		// This runs after layout; since fly is the last slot, hiding it below server version 13
		// leaves the other positions unchanged.
		mFlyGodToggle.gameObject.SetActive(mFlyGodToggle.gameObject.activeSelf && GameMainRoleEnterManager.GetInstance().mServerProtoVersion >= 13);

		ResetToggleState();
	}

	private void ResetToggleState()
	{
		this.mUpgradeGodToggle.Set(false);
		this.mStrengthGodToggle.Set(false);
		this.mFlyGodToggle.Set(false);
	}

	public override UIAnimatorType OpenAnim
	{
		get
		{
			return UIAnimatorType.Scale;
		}
	}

	public override void OnOpenBegin()
	{
		// Paired with the unsubscribe in OnStop, so attribute changes update the label only while
		// the screen is open.
		RoleCharacter.GetInstance().ActorModel.AttChangeEvt += RefreshFight;
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		this.moneyHelper.Init();
        // Opens the sub-view for the mode chosen in OnStart; mode 0 or -1 opens none.
        if (this.curProcessType == 7)
		{
			OpenStrengthGod();
        }
        else if (this.curProcessType == 6) 
		{

			OpenUpdateGod();
        } else if(this.curProcessType == 8)
		{
			OpenFlyGod();
		}
		// Opens chat module view 7 alongside this screen; OnStop closes the same view.
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID,7,this);
		if (this.mFight != null)
		{
			// Seeds the label with attribute 18, the only attribute RefreshFight reacts to later.
			this.mFight.text =RoleCharacter.GetInstance().GetAtt( 18).ToString(); ;//更新通用战斗力
		}
    }

	/// <summary>
	/// Switches mode through the On...Select handlers, which only touch the toggles when the mode
	/// is already current; values other than 6, 7 and 8 are ignored.
	/// </summary>
	private void SelectToggle(int processtype)
	{
		switch (processtype) {
		case 7:
			OnStrengthGodSelect();
			break;
		case 6:
			this.OnUpgradeGodSelect();
			break;
		case 8:
			OnFlyGodSelect();
			break;
		}
	}

    public override void OnStop(object param)
    {
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID,7,this);
		RoleCharacter.GetInstance().ActorModel.AttChangeEvt -=RefreshFight;
    }

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		if(GodWeaponManager.GetInstance().UpdateGodWeaponAttribute != null)
		{
			GodWeaponManager.GetInstance().UpdateGodWeaponAttribute();
		}
	}

	private void RefreshFight(int type,int value)
	{
		// Attribute change events of any type other than 18 are dropped.
		if (type != 18) return;
		
		if (this.mFight != null)
		{
			this.mFight.text = value.ToString();//更新通用战斗力
		}
	}

	/// <summary>
	/// Sets the mode before filling so the fill filters for it, fills without the first-row
	/// selection, opens the strength sub-view with the current data, then selects and scrolls to
	/// the row whose instance id matches currentOutfit.
	/// </summary>
	public void OpenStrengthGod()
	{
        this.curProcessType = 7;
		this.mStrengthGodToggle.value = true;
		this.mUpgradeGodToggle.value = false;
		this.mFlyGodToggle.value = false;
		FillStrengThEquipMent(false);
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_STRENGTH_GOD, this.curOutfitProcessData); 
        
        for(int i=0;i<this.outfitContainer.container.Count;i++)
        {
            OutfitProcessItem processItem = this.outfitContainer.container.GetItem(i) as OutfitProcessItem;
            if(processItem.mInstanceID==this.currentOutfit.instanceId)
            {
                processItem.OnItemSelect();
				this.FindSelectOutfit(i);
                break;
            }
        }
	}
	public void OpenUpdateGod()
	{
		this.curProcessType = 6;
        this.mStrengthGodToggle.value = false;
        this.mUpgradeGodToggle.value = true;
        this.mFlyGodToggle.value = false;
		// Unlike the other two Open methods, this fills with findselect true, which calls
		// OnItemSelect on the first row, and switches the sub-view by SWITCH_UI command instead of
		// opening it; the matching row is then selected but not scrolled to.
		FillStrengThEquipMent(true);
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SWITCH_UI, 6));
       
        for(int i=0;i<this.outfitContainer.container.Count;i++)
        {
            OutfitProcessItem processItem = this.outfitContainer.container.GetItem(i) as OutfitProcessItem;
            if(processItem.mInstanceID==this.currentOutfit.instanceId)
            {
                processItem.OnItemSelect();
                break;
            }
        }
	}

    public void OpenFlyGod()
    {
		this.curProcessType = 8;
		this.mStrengthGodToggle.value = false;
		this.mUpgradeGodToggle.value = false;
		this.mFlyGodToggle.value = true;
        // Because curProcessType is already 8, the fill keeps only items flagged isFly.
        FillStrengThEquipMent(false);
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_FLY_GOD , this.curOutfitProcessData);
        for(int i=0;i< this.outfitContainer.container.Count;i++)
        {
            OutfitProcessItem processItem = this.outfitContainer.container.GetItem(i) as OutfitProcessItem;
            if (processItem.mInstanceID == this.currentOutfit.instanceId)
            {
                processItem.OnItemSelect();
                FindSelectOutfit(i);
                break;
            }
        }

    }

	/// <summary>
	/// Does nothing until something is selected. The matching On...Select call only changes the
	/// toggles when the mode is unchanged, then the mode's request is sent with
	/// curOutfitProcessData.
	/// </summary>
	public void RefreshOutfit()
	{
		if (this.currentOutfit == null && this.currentSynthesis == null)
		{
			return;
		}
		 if (this.curProcessType == 7) 
		{
			OnStrengthGodSelect();
			
			SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.STRENGTH_GOD_REQUEST, curOutfitProcessData));
        } else if (this.curProcessType == 6) 
		{
			OnUpgradeGodSelect();
			SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UPGRADE_GOD_REQUEST ,curOutfitProcessData));
        } else if (this.curProcessType == 8)
		{
			OnFlyGodSelect();
			SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.FLY_GOD_REQUEST ,curOutfitProcessData));
        }
	}

	public void OnStrengthGodSelect()
	{
		this.mStrengthGodToggle.value = true;
		this.mUpgradeGodToggle.value = false;
		this.mFlyGodToggle.value = false;
		// Refilling and SWITCH_UI happen only on an actual mode change; the mode is stored first
		// so FillStrengThEquipMent filters for the new one.
		if(curProcessType != 7)
		{
			curProcessType = 7;
			FillStrengThEquipMent(true);
			SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SWITCH_UI, 7));
		}
		

	}

	/// <summary>
	/// Rebuilds the list for the current mode from non-empty super-god items in the outfit slots
	/// (fly items only in mode 8), sorts them and fixes up the selection. With findselect set it
	/// also selects the first row and scrolls to the top.
	/// </summary>
	private void FillStrengThEquipMent(bool findselect = false)
	{
		List<OutfitProcessData> datas = new List<OutfitProcessData> ();

		GameRolePlayer character = RoleCharacter.GetInstance().RolePlayer;
		EquipmentManager equipmnetMgr = character.equipmentmanager;
		List<EquipmentCell> slots = new List<EquipmentCell>();
		slots= equipmnetMgr.GetAllOutfit();
		foreach (EquipmentCell i in slots)
		{
			if(i.IsEmpty) continue;
			EquipmentData equip = i.data as EquipmentData;
			if(!equip.isSuperGod) continue;
            if (this.curProcessType == 8 && !equip.isFly) continue;
			OutfitProcessData data = new OutfitProcessData();
			data.containerType = GoodsContainerType.Outfit;
			data.itemData = i;
			datas.Add(data);
		}

		this.outfitContainer.widgetGo.SetActive(true);
		// Old rows are cleared before the new contents are set.
		this.outfitContainer.container.Clear();
        SortEquipmentShowList(datas);

		this.outfitContainer.SetContents(datas.ToArray());
		// An empty list shows the NoEquip message built from a mode-specific name, then clears the
		// selection and returns; a mode other than 6, 7 or 8 leaves the label text as it was.
		if(datas == null || datas.Count <= 0)
		{
			switch (curProcessType) {
			case 7:
				mNoEquipLabel.text = string.Format(ManualLangCommon.GetString(1001182), ManualLangCommon.GetString(1126));
				break;
			case 6:
				mNoEquipLabel.text = string.Format(ManualLangCommon.GetString(1001182), ManualLangCommon.GetString(13107));
				break;
			case 8:
				mNoEquipLabel.text = string.Format(ManualLangCommon.GetString(1001182), ManualLangCommon.GetString(13015));
				break;
			default:
				break;
			}
			NoEquip.SetActive(true);
		}else 
		{
			NoEquip.SetActive(false);
		}
		if (datas.Count<=0)
		{
			this.curOutfitProcessData = null;
			this.currentOutfit = null;
			return;
		}
			
		
		// An existing selection is kept as is; only a null one falls back to the first entry,
		// which after sorting is the weapon slot when present.
		if (this.curOutfitProcessData == null) {
		
			this.curOutfitProcessData = datas[0];
			this.currentOutfit = this.curOutfitProcessData.itemData;
			this.currentOutfitSource = this.curOutfitProcessData.containerType;
		}

		if (!findselect) {
			return;
		}
		
		// Row 0 exists here because the empty case returned above. Its highlight is turned off
		// before OnItemSelect, and the scroll view is reset to the top.
		OutfitProcessItem firstItem = this.outfitContainer.container.GetItem(0) as OutfitProcessItem;
		firstItem.mHeihLightgo.SetActive(false);
		firstItem.OnItemSelect();
		this.mScrollview.SetDragAmount(0,0,false);
	}

	public void OnUpgradeGodSelect()
	{
		this.mStrengthGodToggle.value = false;
		this.mUpgradeGodToggle.value = true;
		this.mFlyGodToggle.value = false;
		if(curProcessType != 6)
		{
			curProcessType = 6;
			FillStrengThEquipMent(true);
			SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SWITCH_UI, 6));
		}
		
	}

    public void OnFlyGodSelect()
    {
        this.mStrengthGodToggle.value = false;
        this.mUpgradeGodToggle.value = false;
        this.mFlyGodToggle.value = true;
        // For mode 8 the refill keeps only fly items.
        if (this.curProcessType != 8)
        {
            this.curProcessType = 8; 
            FillStrengThEquipMent(true);
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.SWITCH_UI, 8));
        }

    }
	

	/// <summary>
	/// Opens the sub-view for the given mode with the current data; other values do nothing.
	/// </summary>
	public void OpenUI(int t_curProcessType)
	{
		switch (t_curProcessType)
		{
		case 7:
			{
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_STRENGTH_GOD, this.curOutfitProcessData);
                break;
			}
		case 6:
			{
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_UPGRADE_GOD, this.curOutfitProcessData);
                break;
			}
        case 8:
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_FLY_GOD, this.curOutfitProcessData);
                break;
            }
            
		default:
			{
				break;
			}
		}
	}

	public void CloseUI(ASteinUIBase uiBase)
	{
		if (uiBase != null)
		{
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, uiBase.UIIndex, null);
		}
	}

	/// <summary>
	/// Closes all three sub-views regardless of which is open, then this screen.
	/// </summary>
	public void OnCloseBtnClick()
	{
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_STRENGTH_GOD, null);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_UPGRADE_GOD, null);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_FLY_GOD, null);
		this.SelfClose();
	}

	private void SetBgObj(GameObject hidebg, GameObject showbg)
	{
		NGUITools.SetActive(hidebg, false);
		NGUITools.SetActive(showbg, true);
	}


	/// <summary>
	/// Highlights the row whose id equals index and clears every other row's highlight.
	/// </summary>
	public void SetClickedItem(int index)
	{
		if(this.outfitContainer == null)
		{
			return;
		}
		for(int i=0;i<this.outfitContainer.container.Count;i++)
		{
			var Item = this.outfitContainer.container.GetItem(i) as OutfitProcessItem;
			if(Item.id == index)
			{
				Item.mHeihLightgo.SetActive(true);
			}else
			{
				Item.mHeihLightgo.SetActive(false);
			}
		}
	}

    /// <summary>
    /// Rows 0 to 3 use the default scroll placement. Further rows shift the panel up by (index - 3)
    /// cell heights, 135 when no UIGrid is found, and move the clip offset by the opposite amount
    /// so the visible window stays put while the content scrolls: index 5 with 135 gives y = -126 +
    /// 270 = 144 and clip offset 126 - 270 = -144.
    /// </summary>
    private void FindSelectOutfit(int index)
    {
        UIGrid grid = this.outfitContainer.GetComponent<UIGrid>();
        Vector3 defaultPositonV3 = new Vector3(0, -10, 0);
        Vector2 defaultainterV2 = new Vector2(0, 9);
        if (index <= 3)
        {
            this.mScrollview.transform.localPosition =defaultPositonV3;
            this.mScrollview.GetComponent<UIPanel>().clipOffset =defaultainterV2;
            return;
        }

        float up = grid != null ? grid.cellHeight : 135;

        int needMovedUp = index - 3;

        this.mScrollview.transform.localPosition = new Vector3(0, -126 + needMovedUp * up, 0);
        this.mScrollview.GetComponent<UIPanel>().clipOffset = new Vector2(0, 126 - needMovedUp * up);
    }


    /// <summary>
    /// Moves the weapon-slot entry to the front and the ring-slot entry right after it, leaving the
    /// rest in order: slots [2, 9, 4] become [4, 9, 2]. The ring is moved first so the weapon
    /// insert pushes it to second.
    /// </summary>
    private void SortEquipmentShowList(List<OutfitProcessData> equipList)
    {
        int weaponPos = WEAPONPOS;
        int ringPos = RINGPOS;

        OutfitProcessData weaponData = equipList.Find((OutfitProcessData o) =>
        {
            return o.itemData.index == weaponPos;
        });

        OutfitProcessData ringData = equipList.Find((OutfitProcessData o) =>{
            return o.itemData.index == ringPos;
        });

        if(ringData!=null)
        {
            equipList.Remove(ringData);
            equipList.Insert(0, ringData);
        }

        if(weaponData!=null)
        {
            equipList.Remove(weaponData);
            equipList.Insert(0, weaponData);
        }
    }
}

/// <summary>
/// Pairs an item cell with the container it came from; it is the payload passed to list rows,
/// request commands and sub-views.
/// </summary>
public class OutfitProcessData
{
	public ItemCell itemData;
	public GoodsContainerType containerType;

	public OutfitProcessData()
	{
	}

	public OutfitProcessData(GoodsContainerType type, ItemCell cell, bool synthesis = false)
	{
		containerType = type;
		itemData = cell;
	}
}
