/*
 * One selectable site entry in the list of UnionResPointFightMainUI. It shows the site name, keeps
 * the GuildAltarSiteItem in mPoint for the parent to read, and raises item event 0 when its Bg
 * widget is clicked.
 */
using ProtoGuildAltar;
using UnityEngine;

public class UnionResPointFightItem : ASUIItemBase
{
	public UIToggle mClick;

	private UILabel mName;

	private GameObject mGot;

	public GuildAltarSiteItem mPoint;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		if (name != null)
		{
			if (!(name == "Bg"))
			{
				if (!(name == "Name"))
				{
					if (name == "Got")
					{
						this.mGot = widget.widgetGo;
					}
				}
				else
				{
					this.mName = widget.widgetGo.GetComponent<UILabel>();
				}
			}
			else
			{
				this.mClick = widget.widgetGo.GetComponent<UIToggle>();
				UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnClickSelect);
			}
		}
	}

	public override void SetContentImpl(object content)
	{
		// Each fill clears the got marker and the toggle. The parent turns them back on through
		// ShowGot and mClick after filling.
		this.mPoint = (content as GuildAltarSiteItem);
		this.mName.text = this.mPoint.name;
		this.mGot.SetActive(false);
		this.mClick.Set(false);
	}

	public void OnClickSelect(GameObject pObj)
	{
		base.InvokeItemEvent(0);
	}

	public void ShowGot()
	{
		this.mGot.SetActive(true);
	}
}
