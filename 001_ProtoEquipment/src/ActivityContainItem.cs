/*
 * Lays out up to six activity cards at fixed spots on one panel. The "Grid" widget is captured
 * while widgets are assembled, is given the ActivityItem prefab in OnInit, is filled from a list
 * of ActivityItem in SetContentImpl, and is emptied on removal. Short lists are padded with nulls
 * so the grid always holds six slots, and each slot is then moved to a hand-placed coordinate.
 */
using System;
using System.Collections.Generic;
using ProtoActivity;
using UnityEngine;

public class ActivityContainItem : ASUIItemBase
{

	/// <summary>
	/// Set only when a widget named "Grid" is assembled. OnInit, OnRemove and SetContentImpl all
	/// dereference it, so assembly has to run first.
	/// </summary>
	private ContainerWidget mGrid;

    public ActivityContainItem()
    {
    }

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
        base.OnPostWidgetAssemble(widget);
        
        switch (widget.widgetGo.name)
        {
            case "Grid":
			mGrid = widget as ContainerWidget;  
                break;
        }
	}

	protected override void OnInit()
	{
		base.OnInit();
		
		_moduleId = XBModuleDefine.DefineActivity.MODULE_ID;
		
        // Loads the card prefab and makes sure it carries an ActivityUIItem, which SetContentImpl
        // later casts each grid item back to.
        ActivityUIItem prefab = OwnerModule.LoadGameObject("ActivityItem").EnsureComponent<ActivityUIItem>();
		mGrid.SetPrefab(prefab);
	}

	public override void OnRemove()
	{
		base.OnRemove();
		mGrid.container.Clear();
	}

	public override void SetContentImpl(object content)
	{
		if (content == null)
        {
            return;
        }
		
		List<ActivityItem> data = content as List<ActivityItem>;

        // Pads the caller's own list in place. A list of 4 gains two nulls at indexes 4 and 5, and
        // ActivityUIItem renders each null as a hidden panel. A list longer than six is left as it
        // is.
        int numMax = 6;
        if (data.Count < numMax)
        {
            for(int i = data.Count; i < numMax; i++)
            {
                data.Add(null);
            }
        }

        mGrid.SetContents(data.ToArray());

        for(int i = 0; i < data.Count; i++)
        {
            var item = (mGrid.container.GetItem(i) as ActivityUIItem);
            // Slots 0 to 5 get a fixed local x and y and keep their z. Any slot past 5 keeps the
            // position the grid gave it.
            switch (i)
            {
                case 0:
                    item.gameObject.transform.localPosition = new Vector3(-480f, -98f, item.gameObject.transform.localPosition.z);
                    break;
                case 1:
                    item.gameObject.transform.localPosition = new Vector3(-320f, -245f, item.gameObject.transform.localPosition.z);
                    break;
                case 2:
                    item.gameObject.transform.localPosition = new Vector3(-150f, 14f, item.gameObject.transform.localPosition.z);
                    break;
                case 3:
                    item.gameObject.transform.localPosition = new Vector3(40f, -153f, item.gameObject.transform.localPosition.z);
                    break;
                case 4:
                    item.gameObject.transform.localPosition = new Vector3(282f, 43f, item.gameObject.transform.localPosition.z);
                    break;
                case 5:
                    item.gameObject.transform.localPosition = new Vector3(387f, -240f, item.gameObject.transform.localPosition.z);
                    break;
                default:
                    break;
            }
        }
    }
}
