/*
 * Fills one row of the chest ranking list from an ActivityChestV2RankItem. The top ranks show a
 * sprite chosen by CommonTools.GetIconByRank, and other ranks show the number as text, next to the
 * name, layer and progress.
 */
using UnityEngine;
using ProtoCommon;
using ProtoActivity;
using Albenor.Commons.Network;

namespace SteinGate
{
    public class OpenBoxRankItem : ASUIItemBase
    {
        UILabel mName;
        UILabel mRank;
        UISprite mRankSprite;
        UILabel mValue;
        UILabel mLayer;
        public override void OnPostWidgetAssemble(WidgetBase widget)
        {
            base.OnPostWidgetAssemble(widget);
            switch (widget.widgetGo.name)
            {
                case "Name":
                    mName = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "Rank":
                    mRank = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "Value":
                    mValue = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "Layer":
                    mLayer = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "RankSpr":
                    mRankSprite = widget.widgetGo.GetComponent<UISprite>();
                    break;
            }
        }

        public override void SetContentImpl(object content)
        {
            // A null row returns early and leaves the widgets showing whatever they held before.
            if (content ==null)
            {
                return;
            }

            var item = content as ActivityChestV2RankItem;
            // Any rank of 3 or less, including 0 or negatives, uses the sprite and hides the
            // number label.
            if (item.rankId <= 3)
            {
                mRankSprite.gameObject.SetActive(true);
                mRank.gameObject.SetActive(false);
                mRankSprite.spriteName = CommonTools.GetIconByRank(item.rankId);
            }
            else {
                mRankSprite.gameObject.SetActive(false);
                mRank.gameObject.SetActive(true);
                mRank.text = item.rankId.ToString();
            }
            // Progress as current over target, e.g. 4 and 10 give "4/10".
            mValue.text = string.Format("{0}/{1}", item.curNum, item.targetNum);
            mLayer.text = item.layer.ToString();
            mName.text = item.name;
        }
    }
}
