/*
 * Draws one tribe tab button. SetContentImpl writes the tribe name into both labels and pre-checks
 * the toggle of the item whose id is 0. It hides the red dot, which
 * FellowTribeUI.RefreshTribeTagRed turns on afterwards. A click raises item event 0, and
 * FellowTribeUI answers by showing that tribe.
 */
using ProtoPartnership;
using UnityEngine;

public class FellowTribeBtnTemplate : ASUIItemBase
{
  private UILabel mName;
  private UILabel mName1;
  private UIToggle mClickBtn;
  public GameObject mPoint;
  public PartnerTribeBaseItem mTribe;

  public override void OnPostWidgetAssemble(WidgetBase widget)
  {
    base.OnPostWidgetAssemble(widget);
    switch (widget.widgetGo.name)
    {
      case "Click":
        this.mClickBtn = widget.widgetGo.GetComponent<UIToggle>();
        break;
      case "Label1":
        this.mName = widget.widgetGo.GetComponent<UILabel>();
        break;
      case "Label2":
        this.mName1 = widget.widgetGo.GetComponent<UILabel>();
        break;
      case "Point":
        this.mPoint = widget.widgetGo;
        break;
    }
  }

  public override void SetContentImpl(object content)
  {
    if (content == null)
    {
      Debug.Log("item data is null");
    }
    else
    {
      this.mTribe = content as PartnerTribeBaseItem;
      this.mName.text = this.mTribe.tribeName;
      this.mName1.text = this.mTribe.tribeName;
      // Only the item with id 0 starts checked. This matches FellowTribeUI showing baseItems[0]
      // when the panel opens.
      this.mClickBtn.Set(this.id == 0);
      this.mPoint.SetActive(false);
    }
  }

  public void OnClickSelect()
  {
    this.InvokeItemEvent(0);
  }
}
