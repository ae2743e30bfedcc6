/*
 * Map tab item. It shows the UiItem's panelName, keeps its toggle active only when the player's
 * level reaches limitLevel, and on click sends module command 10, which makes MapMonsterUI request
 * that map's monster list.
 */
using ProtoTml;
using UnityEngine;

public class KillMapItem : ASUIItemBase
{
	private GameObject mMapItem;

	private GameObject mPoint;

	private UILabel mMapName;

	private UILabel mMapName1;

	public override void OnAdd()
	{
		base.OnAdd();
	}

	public override void OnRemove()
	{
		base.OnRemove();
	}

	public override void SetContentImpl(object content)
	{
		UiItem uiItem = content as UiItem;
		this.mMapName.text = uiItem.panelName;
		this.mMapName1.text = uiItem.panelName;
		this.mPoint.SetActive(false);
		// Below limitLevel the toggle component is disabled.
		this.mMapItem.GetComponent<UIToggle>().enabled = (uiItem.limitLevel <= RoleCharacter.GetInstance().Level);
		// The item with id 0 starts toggled on, so the first map is selected when the list is
		// built.
		if (this.id == 0)
		{
			this.mMapItem.GetComponent<UIToggle>().Set(true);
		}
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		if (name != null)
		{
			if (!(name == "Map"))
			{
				if (!(name == "MapName"))
				{
					if (!(name == "MapName1"))
					{
						if (name == "Point")
						{
							this.mPoint = widget.widgetGo;
						}
					}
					else
					{
						this.mMapName1 = widget.widgetGo.GetComponent<UILabel>();
					}
				}
				else
				{
					this.mMapName = widget.widgetGo.GetComponent<UILabel>();
				}
			}
			else
			{
				this.mMapItem = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnClickMonsterBtn);
			}
		}
	}

	private void OnClickMonsterBtn(GameObject go)
	{
		// With limitLevel 40 and player level 35, an alert shows the required level for 3 seconds
		// and no command is sent.
		if ((base.GetData() as UiItem).limitLevel > RoleCharacter.GetInstance().Level)
		{
			AlertHelper.Text(string.Format(ManualLangCommon.GetString(73032, false), (base.GetData() as UiItem).limitLevel), 3f);
			return;
		}
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineKillDevilOrder.MOUDLE_ID, 10, base.GetData());
	}
}
