/*
 * Shows the result panel after equipment smelting or decomposition as a grid of reward icons.
 * EquipDecomSuccUI receives an EquipSmeltInfo, turns each extra attribute into an ItemCell built
 * from its token type, appends those after the real item cells, and passes the merged list to one
 * of two grid containers depending on its size. EquipDecomItem is the per-cell view that those
 * grids instantiate: its widgets are bound by object name during assembly and then filled from an
 * ItemCell. The panel scales in with a sound when it opens, closes when its background is clicked,
 * and on close may call the player-guide module.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Payload passed to EquipDecomSuccUI.OnStart; both lists start empty, so a caller may fill either
/// one or both.
/// </summary>
[Serializable]
public class EquipSmeltInfo {
    public List<TypeAndValue> specialList = new List<TypeAndValue>(); //额外属性列表
    public List<ItemCell> itemCell = new List<ItemCell>();
}

public class EquipDecomItem : ASUIItemBase
{
    UISprite mQualityFrame;//装备的品级框
    UIIcon iconSpt;//装备的图标
    UISprite coinSpt;
    
    UILabel itemName;//道具的名称
    GameObject emptyObj;
    UILabel numLbl; //道具的数量

    UISprite chip;

    GameObject effect;

    ItemCell cell;

    /// <summary>
    /// Binds widgets by GameObject name as the framework assembles them, and ignores names not
    /// listed. SetContentImpl relies on Label, numLabel, quality_frame, icon, Chip and EFFECT all
    /// being present in the prefab.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Label":
                itemName = widget.widgetGo.GetComponent<UILabel>();

                // When SDKConnecterRoot.sIsSea is set, the name label is disabled, but
                // SetContentImpl still fills its text.
                if (SDKConnecterRoot.sIsSea)
                {
                    itemName.enabled = false;
                }

                break;
            case "numLabel":
                numLbl = widget.widgetGo.GetComponent<UILabel>(); break;
            case "quality_frame":                
                mQualityFrame = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "icon":
                iconSpt = widget.widgetGo.GetComponent<UIIcon>();
                // The icon object is read as both a UIIcon and a UISprite; SetContentImpl uses
                // only the UIIcon.
                coinSpt = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Chip":
                chip = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "EFFECT":
                effect = widget.widgetGo;
                break;

        }
    }
    /// <summary>
    /// Null content is ignored; otherwise the content is expected to be an ItemCell with its data
    /// set. The amount is formatted by CommonTools.GetChineseAmount rather than printed as a raw
    /// number.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        
        if (content == null) return;
        cell = content as ItemCell;
        iconSpt.IconID = cell.data.imageId;
        CommonTools.SetQuality(mQualityFrame, cell.data.qualityType);
        itemName.text = cell.data.name;
        numLbl.text = CommonTools.GetChineseAmount(cell.count);

        CommonTools.SetChipFlag(chip, cell);
        CommonTools.SetGoodsEffect(effect, cell.data.effectId);
    }

    void ShowTips(GameObject go)
    {
        TipsUtils.OpenTips(TipsSource.EquipDecom, cell);
    }
}

public class EquipDecomSuccUI : ASteinUIBase {
    ContainerWidget itemDecomGrid;
    ContainerWidget itemDecomGrid2;
    GameObject itemTemplate;
    GameObject confirmBtn;

    GameObject lightObj;

    /// <summary>
    /// A null param closes the panel at once. itemDecomGrid and itemDecomGrid2 must already have
    /// been assigned by OnPostWidgetAssemble, because both are used here without checks.
    /// </summary>
    public override void OnStart(object param = null) {
        if (param == null) {
            SelfClose();
            return;
        }
        EquipSmeltInfo info = param as EquipSmeltInfo;

        List<ItemCell> allItemList = new List<ItemCell>();
        for (int j=0;j< info.itemCell.Count;j++) {
            allItemList.Add(info.itemCell[j]);
        }

        // Each extra attribute becomes an ItemCell whose quality, icon and name come from its
        // attribute type and whose count is its value, so it renders in the same cell template as
        // a real item. These entries always follow the real items.
        for (int i=0;i< info.specialList.Count;i++) {
            ItemDataBase data = new ItemDataBase();
            data.qualityType = CommonTools.GetTokenTypeQuality(info.specialList[i].attriType);
            data.imageId = CommonTools.GetTokenTypeIcon(info.specialList[i].attriType);
            data.name = CommonTools.GetTokenTypeName(info.specialList[i].attriType);
            ItemCell temp = new ItemCell();
            temp.SetData(data);
            temp.count = info.specialList[i].attriValue;
            allItemList.Add(temp);
        }

        // Up to 10 entries go to succpanel and more go to succpanel2, with the other grid hidden;
        // for example, 8 items plus 3 attributes make 11, which goes to succpanel2.
        if(allItemList.Count <=10 ) {
            NGUITools.SetActive(itemDecomGrid.widgetGo, true);
            NGUITools.SetActive(itemDecomGrid2.widgetGo, false);
            
            itemDecomGrid.container.SetContents(allItemList.ToArray(), allItemList.Count);
            itemDecomGrid.container.Reposition();
        }
        else {
            NGUITools.SetActive(itemDecomGrid.widgetGo, false);
            NGUITools.SetActive(itemDecomGrid2.widgetGo, true);
            itemDecomGrid2.container.SetContents(allItemList.ToArray(), allItemList.Count);
            itemDecomGrid2.container.Reposition();
        }
    }

    public override void OnOpenBegin() { }
    
    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);

        if (widget == null || widget.widgetGo == null) return;
        switch(widget.widgetGo.name) {
            case "template":
                itemTemplate = widget.widgetGo;
                break;
            case "Bg":
                UIEventListener.Get(widget.widgetGo).onClick = ConfirmBtnOnClick;
                break;
           case "lightrotate":
                lightObj = widget.widgetGo;
                break;
            case "succpanel":
                itemDecomGrid = widget as ContainerWidget;
                // Both grids load the same EquipDecompItem prefab and make sure it carries
                // EquipDecomItem, so every cell gets the bindings above.
                itemDecomGrid.SetPrefab(SteinGeneralUtils.EnsureComponent<EquipDecomItem>(Module.LoadGameObject("EquipDecompItem")));
                break;
            case "succpanel2":
                itemDecomGrid2 = widget as ContainerWidget;
                itemDecomGrid2.SetPrefab(SteinGeneralUtils.EnsureComponent<EquipDecomItem>(Module.LoadGameObject("EquipDecompItem")));
                break;

        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Closing calls the guide module with argument 8 only when step 3 of the EquipMake guide
        // is open; otherwise closing does nothing further.
        bool isGuiding = PlayerGuideManager.GetInstance().GuideIsOpen(XBModuleDefine.DefinePlayerGuide.EquipMake,3);
        if(isGuiding) {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 8,null);

        }
    }

    private void ConfirmBtnOnClick(GameObject go) {
        SelfClose();
    }

    public override void OnOpenComplete() {                
        base.OnOpenComplete();
        // The panel starts at half size and tweens to full size over 0.2 seconds, and the smelt
        // sound plays as the tween starts.
        transform.localScale = Vector3.one*0.5f;
        TweenScale.Begin(gameObject, 0.2f, Vector3.one);

        UIFuncAudioManager.GetInstance().Play(UIAudioDefine.LIFE_SKILL_SMELT);
    }

    protected override void ManualAssembleUI() {
        base.ManualAssembleUI();        
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override void OnStop(object param = null) {
    }
}
