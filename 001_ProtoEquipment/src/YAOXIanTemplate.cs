/*
 * Fills one reward row. The name label and goods grid are found by GameObject name. For each
 * content, the row shows the reward's name and fills the grid with ActiviteGoodsTemplate cells
 * built from the reward list, clearing the grid when that list yields no cells.
 */
using System;
using UnityEngine;

public class YaoxianTemplate : ASUIItemBase
{
    private UILabel mName;
    ContainerWidget mContain;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Grid":
                {
                    mContain = widget as ContainerWidget;
                }
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }
        // The module id and grid prefab are set on every call before the content is read. The
        // prefab is loaded from GOODS_ITEM and given SetModule(24).
        _moduleId = XBModuleDefine.DefineActivity.MODULE_ID;
        var m_Template = SteinGeneralUtils.EnsureComponent<ActiviteGoodsTemplate>(OwnerModule.LoadGameObject("GOODS_ITEM"));
        m_Template.SetModule(24);
        mContain.SetPrefab(m_Template);
        var data = content as ProtoAncientWorld.AncientWorldRewardItem;
        mName.text = data.name;
        var goodData = CommonTools.GetItemCell(data.reward);
        // A null or empty cell list clears the grid, so cells from a previous content are removed.
        if (goodData == null || goodData.Count <= 0)
        {
            mContain.container.Clear();
            return;
        }

        mContain.SetContents(goodData.ToArray());
        mContain.container.Reposition();
    }
}
