/*
 * Shows one invite-activity entry: a tip with the current and required counts, the reward items in
 * a grid, and a claim button in one of three states. When the entry is complete and unclaimed,
 * tapping the button sends a reward request carrying the entry id.
 */
using UnityEngine;

// 拍大师邀请活动条目类
public class PDSDKInviteItem : ASUIItemBase
{
    UILabel mTip;
    
    ContainerWidget mContainer;

    GameObject mGet;
    BoxCollider mGetCollider;
    UISprite mGetSpr;
    GameObject mGetLabel;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
        switch(widget.widgetGo.name)
        {
            case "Tip":
                mTip = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Grid":
                mContainer = widget as ContainerWidget;
                // Each assembled Grid loads the goods prefab and has the container build its
                // reward cells from it.
                FellowGoodsItem goodsItem = SteinGeneralUtils.EnsureComponent<FellowGoodsItem>(OwnerModule.LoadGameObject("GOODS_ITEM"));
                mContainer.SetPrefab(goodsItem);
                break;
            case "Get":
                mGet = widget.widgetGo;
                mGetCollider = widget.widgetGo.GetComponent<BoxCollider>();
                mGetSpr = widget.widgetGo.GetComponent<UISprite>();
                mGetLabel = widget.widgetGo.transform.Find("Label").gameObject;
                break;
        }
	}
    
    public ProtoFriend.PDSdkInviteItem mItem;
    public override void SetContentImpl(object content)
	{
        mItem = content as ProtoFriend.PDSdkInviteItem;
        // A color tag goes before the count only while curNum < maxNum. For example, info "A" with
        // 2 of 5 puts the tag before "2/5", while 5 of 5 gets no tag.
        mTip.text = CommonTools.General_Black + mItem.info + " " + (mItem.curNum < mItem.maxNum ? "[ff0000]" : string.Empty) + mItem.curNum	+ "/" + mItem.maxNum;
        mContainer.container.SetContents(CommonTools.GetItemCell(mItem.rewards).ToArray());
        // Claimed takes priority over progress: the button is disabled, shows the claimed sprite
        // and is not grayed, whatever the counts are.
        if(mItem.hasGet)
        {
            mGetCollider.enabled = false;
            mGetLabel.SetActive(false);
            mGetSpr.spriteName = "tg_fl_ylq";
            mGetSpr.MakePixelPerfect();
            ColorUtils.GraySprite(mGetSpr, false);
        }
        else if(mItem.curNum < mItem.maxNum)
        {
            mGet.GetComponent<BoxCollider>().enabled = false;
            mGetLabel.SetActive(true);
            mGetSpr.spriteName = "s_Button9";
            mGetSpr.MakePixelPerfect();
            ColorUtils.GraySprite(mGetSpr, true);
        }
        else
        {
            mGet.GetComponent<BoxCollider>().enabled = true;
            mGetLabel.SetActive(true);
            mGetSpr.spriteName = "s_Button9";
            mGetSpr.MakePixelPerfect();
            ColorUtils.GraySprite(mGetSpr, false);
            // Assigning with = replaces any handler set by an earlier SetContent. The lambda reads
            // the field mItem when clicked, so it sends the id of the latest content.
            UIEventListener.Get(mGet).onClick = (GameObject o) =>
            {
                ProtoFriend.C1281_FriendPDSdkInviteGetRewardReqMessage msg = new ProtoFriend.C1281_FriendPDSdkInviteGetRewardReqMessage();
                msg.id = mItem.id;
                
                Albenor.Commons.Network.Notification n = GameServerHelper.GetInstance().GetMessage(1281);
                n.SetData(msg);
                GameServerHelper.GetInstance().SendMessage(n);
            };
        }
	}
}
