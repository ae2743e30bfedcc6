using UnityEngine;

/// <summary>
/// One award tier of StarInviteUI: the number of invites it needs and a claim button, shown
/// claimable while awardState is 1 and claimed at 2; the click goes to
/// StarInviteUI.OnAwardItemSelect, which claims the tier.
/// </summary>
public class StarInviteAwardItem : ASUIItemBase
{
    public ProtoMarket.LuckyStarInviteAwardItem mItem;
    private UILabel mNum;
    private GameObject mGet;
    private GameObject mGot;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Num":
                mNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Get":
                mGet = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickGet;
                break;
            case "Got":
                mGot = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mItem = content as ProtoMarket.LuckyStarInviteAwardItem;
        if (mItem == null)
        {
            return;
        }
        if (mNum != null)
        {
            mNum.text = mItem.inviteNum.ToString();
        }
        if (mGet != null)
        {
            mGet.SetActive(mItem.awardState != 2);
            ColorUtils.GraySprite(mGet.GetComponent<UISprite>(), mItem.awardState != 1);
        }
        if (mGot != null)
        {
            mGot.SetActive(mItem.awardState == 2);
        }
    }

    private void OnClickGet(GameObject go)
    {
        if (mItem != null && mItem.awardState == 1)
        {
            InvokeItemEvent((int)ItemEvent.Select);
        }
    }
}
