/*
 * Renders one reward group for the reward list: its name label and a container of item cells.
 * OnInit binds the item-cell prefab once, and SetContentImpl fills the cells from each
 * FourSeasRewardItem.
 */
using System;
using UnityEngine;
using ProtoFourSeas;

public class TombKingAwardTemplate:ASUIItemBase
{
    UILabel mNameLabel;
    ContainerWidget mContain;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch(widget.widgetGo.name)
        {
            case "Name":
                mNameLabel = (widget as SUILableWidget).lable;
                break;
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        // A failure to load the goods prefab is only logged, leaving the container without a
        // prefab.
        try
        {
            base.SetModule(XBModuleDefine.DefineTombKing.MODULE_ID);
            GameObject goaward = LoadGameObject("TombKingGoodsItem");
            mContain.SetPrefab(SteinGeneralUtils.EnsureComponent<TombKingGoodsItem>(goaward));
        }
        catch(Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

    public override void SetContentImpl(object content)
    {
        // Null content leaves the previous text and cells untouched.
        if(content == null)
        {
            return;
        }
        FourSeasRewardItem award = content as FourSeasRewardItem;
        mNameLabel.text = award.name;

        // The reward data is turned into item cells, which are set as an array and laid out again.
        var rewardItem = CommonTools.GetItemCell(award.reward);

        mContain.SetContents(rewardItem.ToArray());
        mContain.container.Reposition();
    }
}
