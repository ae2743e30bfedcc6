/*
 * Opens a tip panel on the Tip layer that lists one GodWeaponTipItem per GodWeaponData passed as
 * the open parameter. OnStart keeps the array, OnOpenBegin fills and repositions the grid, and
 * OnStop clears it. Item event 0 or a mask click closes the panel.
 */
using UnityEngine;


public class GodWeaponTipUI : ASteinUIBase
{
  private ContainerWidget container;

  private GodWeaponData[] mDatas;

  public GodWeaponTipUI()
  {
  }

  public override void OnPostWidgetAssemble(WidgetBase widget)
  {
    base.OnPostWidgetAssemble(widget);

    // The container is the widget of type GRID; if several are assembled, the last one is kept.
    switch (widget.data.type)
    {
      case SteinUIWidgetType.GRID:
        container = widget as ContainerWidget;
        break;
    }
  }

  protected override void ManualAssembleUI()
  {
    base.ManualAssembleUI();

    GodWeaponTipItem item = SteinGeneralUtils.EnsureComponent<GodWeaponTipItem>(Module.LoadGameObject("godweapon_tip_item"));
    item._moduleId = _module.ModuleID;

    // Every item the container creates reports its events here, so an item's event 0 closes this
    // panel.
    container.container.OnItemEvent += HandleOnItemEvent;
    container.SetPrefab(item);
  }

  public override UIAnimatorType OpenAnim
  {
    get
    {
      return UIAnimatorType.MoveDown;
    }
  }

  private void HandleOnItemEvent(int eventOp, ASUIItemBase item)
  {
    if(eventOp == 0)
      this.SelfClose(null);
  }

  public override string DefaultLayer
  {
    get
    {
      return "Tip";
    }
  }
  public override string Displayer
  {
    get
    {
      return "Main";
    }
  }
  public override float Depth
  {
    get
    {
      return _uiMainPanel.depth;
    }
    set
    {
      // AdjustDepth shifts the depths of the panels and widgets under this object by the given
      // value rather than setting them to it.
      NGUITools.AdjustDepth(this.gameObject, (int)value, true);
    }
  }

  public override void OnStart(object param)
  {
    mDatas = param as GodWeaponData[];
  }
  public override void OnOpenBegin()
  {
    // A null or empty array leaves the grid as it is, and OnStop clears it on the previous close.
    if(mDatas == null || mDatas.Length == 0)
    {
      return;
    }

    container.SetContents(mDatas);
    container.container.Reposition();
  }
  public override void OnOpenComplete()
  {
    base.OnOpenComplete();
  }
  public override void OnStop(object param)
  {
    container.container.Clear();
  }
  public void OnMaskClick()
  {
    SelfClose(null);
  }
}
