/*
 * One explore entry in the shop grid. It fills the title, descriptions and icon and builds one
 * ClientExploreOptionItem per option for its button grid, with SearchShopBtnItem as the prefab.
 * The shop button is shown only for a positive shopId. Clicks send a shop request for that id or a
 * reward preview request 1033 for the stored entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class SearchShopItem : ASUIItemBase {

    UILabel mBottomDes;
    ContainerWidget mBtnGrid;
    UIIcon mIcom;
    UILabel mTitleLbl;
    UILabel mTopDes;

    GameObject mShopBtn;

    ProtoExplore.ExploreDetailItem item;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "titleLbl":
                mTitleLbl = (widget as SUILableWidget).lable;
                break;
            case "topDes":
                mTopDes = (widget as SUILableWidget).lable;
                break;
            case "bottomDes":
                mBottomDes = (widget as SUILableWidget).lable;
                break;
            case "icon":
                mIcom = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "btnGrid":
                mBtnGrid = widget as ContainerWidget;
                break;
            case "shopBtn":
                mShopBtn = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
            return;
        // Content must be an ExploreDetailItem; it is kept in item for the preview request.
        item = content as ProtoExplore.ExploreDetailItem;
        mTitleLbl.text = item.name;
        mTopDes.text = item.outPutDesc;
        mBottomDes.text = item.specialDesc;
        mIcom.IconID = item.imgId;
        mIcom.mMakePerfect = true;

        List<ClientExploreOptionItem> btnList = new List<ClientExploreOptionItem>();

        for (int i = 0; i < item.optionList.Count; i++)
        {
            ClientExploreOptionItem data = new ClientExploreOptionItem();
            data.optionItem = item.optionList[i];
            // Without entry-level ticket goods, each option gets its own goods object holding its
            // token type and value, with item left unassigned. Otherwise every option shares the
            // same ticketGoods object.
            if (item.ticketGoods == null)
            {
                ProtoGoodsCommon.GoodsBaseNumItem temp = new ProtoGoodsCommon.GoodsBaseNumItem();
                temp.tokenNum = item.optionList[i].tokenValue;
                temp.tokenType = item.optionList[i].tokenType;
                data.ticketGoods = temp;
            }
            else
            {
                data.ticketGoods = item.ticketGoods;
            }
            btnList.Add(data);
        }

        // Clearing first makes a refresh through UpdateItem replace the old buttons instead of
        // adding to them.
        mBtnGrid.container.Clear();
        mBtnGrid.SetContents(btnList.ToArray());
        mBtnGrid.container.Reposition();

        if (item.shopId > 0)
        {
            mShopBtn.SetActive(true);
            mShopBtn.GetComponentInChildren<UILabel>().text = item.shopName;
        }
        else
        {
            mShopBtn.SetActive(false);
        }


    }


    protected override void OnInit()
    {
        base.OnInit();
        SetModule(XBModuleDefine.DefineSearchShop.MODULE_ID);
        // The button prefab is set here, before SetContentImpl fills the grid from it.
        mBtnGrid.SetPrefab(SteinGeneralUtils.EnsureComponent<SearchShopBtnItem>(LoadGameObject("SearchBtnItem")));
    }

    public void OnShopBtnClick()
    {
        CommonTools.SendShopReq((GetData() as ProtoExplore.ExploreDetailItem).shopId);
    }

    public void OnPreviewBtnClick()
    {
        RequestRewardPreview();
    }

    void RequestRewardPreview()
    {
        // item stays null until SetContentImpl receives non-null content, so no request is sent
        // before then.
        if (item != null)
        {
            ProtoExplore.C1033_ExploreRewardPreviewReqMessage message = new ProtoExplore.C1033_ExploreRewardPreviewReqMessage();
            message.exploreId = item.exploreId;
            var mRpcNotification = GameServerHelper.GetInstance().GetMessage(1033);
            mRpcNotification.SetData(message);
            GameServerHelper.GetInstance().SendMessage(mRpcNotification);
        }
    }

}
