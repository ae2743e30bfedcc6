/*
 * Renders one god weapon in a tip. It shows the name with quality colour and strength suffix, the
 * icon, the bless, level and battle-score labels, the quality frames and a list of property
 * sections. OnPostWidgetAssemble binds child widgets by their game-object name, OnAdd gives the
 * property container its row prefab, and SetContentImpl stores the data and redraws everything.
 * The process button and flag appear only for the manager's current weapon. Pressing the button
 * opens the outfit-process UI and raises item event 0, which GodWeaponTipUI handles by closing.
 */
using UnityEngine;
using System.Collections.Generic;

public class GodWeaponTipItem : ASUIItemBase
{
  private UILabel mNameLabel;
  private UILabel mLuckyLabel;
  private UILabel mFengLingLevelLabel;
  private UILabel mFightPowerLabel;
  private GameObject mStarObj;
  private UIIcon mIcon;
  private SUIButtonWidget mProcessBtn;
  private SUIButtonWidget mCloseBtn;
  private ContainerWidget mPropertyContainer;
  private UIScrollView mScrollView;
  private UISprite mQualityBg;
  private UISprite mFlag;
  private UISprite mQuality;

  /// <summary>
  /// Set by SetContentImpl. If the content is not GodWeaponData it is null and RefreshPanel throws.
  /// </summary>
  private GodWeaponData mData;
  public GodWeaponTipItem()
  {
  }

  public override void OnPostWidgetAssemble(WidgetBase widget)
  {
    base.OnPostWidgetAssemble(widget);

    switch (widget.widgetGo.name)
    {
      case "outfit_name":
        mNameLabel = (widget as SUILableWidget).lable;
        break;

      case "outfit_icon":
        mIcon = widget.widgetGo.GetComponent<UIIcon>(); ;
        break;

      case "property_container2":
        mPropertyContainer = widget as ContainerWidget;
        break;

      case "process_btn":
        mProcessBtn = widget as SUIButtonWidget;
        break;

      case "fight_power_text":
        mFightPowerLabel = (widget as SUILableWidget).lable;
        break;

      case "luckLabel":
        mLuckyLabel = (widget as SUILableWidget).lable;
        break;

      case "PrecisionGrid":
        mStarObj = widget.widgetGo;
        break;

      case "fengling_level_label":
        mFengLingLevelLabel = (widget as SUILableWidget).lable;
        break;

      case "qualityBg":
        mQualityBg = widget.widgetGo.GetComponent<UISprite>(); ;
        break;

      case "flag":
        mFlag = widget.widgetGo.GetComponent<UISprite>(); ;
        break;

      case "outfit_frame":
        mQuality = widget.widgetGo.GetComponent<UISprite>(); ;
        break;
    }
  }

  public override void OnAdd()
  {
    base.OnAdd();

    PropertyItem item = SteinGeneralUtils.EnsureComponent<PropertyItem>(this.OwnerModule.LoadGameObject("PROPERTY_ITEM"));
    item.SetModule(_moduleId);
    mPropertyContainer.SetPrefab(item);
  }

  public override void SetContentImpl(object content)
  {
    mData = content as GodWeaponData;
    RefreshPanel();
  }

  private void RefreshPanel()
  {
    // The scroll view is looked up once among the parents of the property grid, then cached.
    if(mScrollView == null)
    {
      mScrollView = mPropertyContainer.container.GetComponentInParent<UIScrollView>();
    }

    mIcon.IconID = mData.IconID;
    // A StrengLevel of 3 appends "+3" to the name; zero or less appends nothing.
    mNameLabel.text = CommonTools.GetColorByQuality(mData.Quility) + mData.Name + (mData.StrengLevel <= 0 ? string.Empty : "+" + mData.StrengLevel);

    if(mData.BlessLevel > 0)
    {
      mLuckyLabel.text = string.Format(ManualLangCommon.GetString(1000798, false),mData.BlessLevel);
      mLuckyLabel.gameObject.SetActive(true);
    }
    else
    {
      mLuckyLabel.gameObject.SetActive(false);
    }

    mFengLingLevelLabel.text = string.Format(ManualLangCommon.GetString(1000810, false),mData.FengLingLevel);
    mFightPowerLabel.text = mData.BattleScore.ToString();
    // The star grid follows BlessLevel, not the strength level.
    CommonTools.SetEquipPrecisionGrid(mStarObj, mData.BlessLevel);
    CommonTools.SetQuality(mQuality,mData.Quility);
    CommonTools.SetQualityBG(mQualityBg, mData.Quility);
    RefreshProperty();

    // This is a reference comparison with the current weapon. The button is also hidden while the
    // outfit-process UI is already open.
    mProcessBtn.widgetGo.SetActive(mData == GodWeaponManager.GetInstance().CurrentGodWeapon && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN));
    mFlag.gameObject.SetActive(mData == GodWeaponManager.GetInstance().CurrentGodWeapon);
  }

  private void RefreshProperty()
  {
    // Clearing first removes the previous weapon's rows; if GetProperty returns no sections, the
    // container stays empty.
    mPropertyContainer.container.Clear();

    List<TipProperty> info = GodWeaponTipInfo.GetProperty(mData);
    if(info != null && info.Count >0)
    {
      mPropertyContainer.SetContents(info.ToArray());
      mPropertyContainer.container.Reposition();
    }

    // The table is repositioned now and flagged to reposition again. The scroll view is then reset
    // to its start.
    UITable table = mPropertyContainer.widgetGo.GetComponent<UITable>();
    table.enabled = true;
    table.Reposition();
    table.repositionNow = true;
    mScrollView.SetDragAmount(0f, 0f, false);

    // Deactivating and reactivating runs OnDisable and OnEnable on this object's components.
    this.gameObject.SetActive(false);
    this.gameObject.SetActive(true);
  }

  public void OnProcess()
  {
    // This passes the current weapon's process data rather than mData. The button is only visible
    // when the two are the same object.
    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN, GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponOutfitProcess);
    InvokeItemEvent(0);
  }
}
