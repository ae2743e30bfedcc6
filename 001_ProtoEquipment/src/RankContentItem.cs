/*
 * Renders one leaderboard row as a horizontal strip of sub-cells built from RankItemData.
 * SetContentImpl copies the row's text columns, prepends the rank index and sets the VIP and
 * game-center badges. SetSumItem then fills the sub-grid with mRankSubItem cells placed by
 * cumulative gaps. Widget assembly must run first, because the badges and sub-grid are bound in
 * OnPostWidgetAssemble. OnClickMenu passes the row's key, name column and career to the
 * player-operation popup.
 */
using System;
using System.Collections.Generic;
using Albenor.Commons.Network;
using UnityEngine;

/// <summary>
/// 排行内容单项
/// </summary>
public class RankContentItem : ASUIItemBase,IWrapUpdate
{
    /// <summary>
    /// These are the column strings for the sub-grid: index 0 is the rank, followed by the row's
    /// data columns.
    /// </summary>
    List<String> mDetaileItem = new List<string>();
    private UnityEngine.GameObject mTopLevelSprite;
    private UILabel mRankLabel;
    private UILabel mPlayerNameLabel;
    private UnityEngine.GameObject mOccupationGo;
    private UISprite mOccupationIcon;
    private UILabel mOccupationName;
    private UILabel mLevelLabel;
    private UISprite mMsdkIcon;

    private UISprite mMsdkCenter;

    private RankItemData mCurrentItemData;

    private List<int> mSubItemGapList;
    private ContainerWidget mSubItemContainer;
    private UnityEngine.GameObject mSubItemgo;
    /// <summary>
    /// Local position of the first sub-cell; each later cell is placed relative to the one before
    /// it.
    /// </summary>
    private Vector3 mFirstTitlePos = new Vector3(5, 0, 0);

    private int mIndex;
    private List<UnityEngine.GameObject> mItemGoList = new List<UnityEngine.GameObject>();

    public override void SetContentImpl(object content)
    {
        mCurrentItemData = content as RankItemData;

        if (mCurrentItemData != null)
        {
            mSubItemGapList = mCurrentItemData.mSubItemGap;

            mDetaileItem.Clear();
            mDetaileItem.AddRange(mCurrentItemData.mDetailItem.data);

            mIndex = mCurrentItemData.mDetailItem.index;
            // The rank goes in front so the sub-cell with id 0 renders it. This shifts the first
            // data column to index 1, which OnClickMenu passes to SetInfo.
            mDetaileItem.Insert(0, mIndex.ToString());

            mMsdkIcon.spriteName = CommonTools.GetSDKUserVipType(mCurrentItemData.mDetailItem.vipType); 
			
		// The game-center badge can appear only outside checking mode on QQ or Weixin, and then
		// only for entries that came from the game center.
		if(!SDKConnecterRoot.sChecking && (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ || 
			SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin))
                {
                mMsdkCenter.gameObject.SetActive(mCurrentItemData.mDetailItem.startFromGameCenter);
                mMsdkCenter.GetComponent<UISprite>().spriteName = SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ ? "SDK_CENTER_QQ" : "SDK_CENTER_WX";
            }
            else
            {
                    mMsdkCenter.gameObject.SetActive(false);
                }
           
            SetSumItem();
            gameObject.SetActive(true);
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "SubGrid":
                mSubItemContainer = widget as ContainerWidget;
                break;
            case "SubItem":
                mSubItemgo = widget.widgetGo;
                // The template sub-item stays hidden and serves only as the prefab for the
                // sub-grid.
                mSubItemgo.SetActive(false);
                break;
          
            case "msdkIcon":
                mMsdkIcon = widget.widgetGo.GetComponent<UISprite>();
                // msdkCenter is found as a sibling of msdkIcon; clicking it sends request 3504
                // with the current platform type.
                mMsdkCenter = widget.widgetGo.transform.parent.Find("msdkCenter").GetComponent<UISprite>();
                UIEventListener.Get(mMsdkCenter.gameObject).onClick =
                    (obj) =>
                    {
                           Notification msg = GameServerHelper.GetInstance().GetMessage(3504);
                        ProtoMsdk.C3504_MsdkGoGameCenterIntroReqMessage data = new ProtoMsdk.C3504_MsdkGoGameCenterIntroReqMessage();
                        data.platformType = SDKConnecterRoot.sPlatformType;
                        msg.SetData(data);
                        GameServerHelper.GetInstance().SendMessage(msg);
                    };
                break;

        }
    }

    private void SetSumItem()
    {
        if (mSubItemgo == null)
        {
            Debug.Log("Null---");
            return;
        }
        mRankSubItem subItem = mSubItemgo.GetComponent<mRankSubItem>();
        if (subItem == null)
        {
            subItem = mSubItemgo.AddComponent<mRankSubItem>();
        }
        subItem.AutoAssembleUI(false);
        mSubItemContainer.SetPrefab(subItem);

        mSubItemContainer.container.ClearContents();
        mSubItemContainer.SetContents(mDetaileItem.ToArray());

        // Each cell's x is the previous cell's x plus gap i-1, so mSubItemGapList needs at least
        // Count-1 entries. Example: gaps [80, 150] give x = 5, 85 and 235 for three cells.
        for (int i = 0; i < mSubItemContainer.container.Count; i++)
        {
            UnityEngine.GameObject go = mSubItemContainer.container.GetItem(i).gameObject;
            if (i >= 1)
            {
                UnityEngine.GameObject yo = mSubItemContainer.container.GetItem(i - 1).gameObject;
                go.transform.localPosition = new Vector3(yo.transform.localPosition.x + mSubItemGapList[i - 1], go.transform.localPosition.y, go.transform.localPosition.z);
            }
            else
            {
                go.transform.localPosition = mFirstTitlePos;
            }
        }
    }

    public void OnClickMenu()
    {
        string key = mCurrentItemData.mDetailItem.key;
        
        // Rows whose key fails IsNumic open no popup, because the key is passed through int.Parse.
        if (!CommonTools.IsNumic(key))
        {
            return;
        }

        PlayerOperationInfo currentPlayer = PlayerOperationInfo.GetInstance();

        currentPlayer.SetInfo(int.Parse(key), mDetaileItem[1], gameObject.transform.localPosition);

        currentPlayer.m_nCareer = mCurrentItemData.mDetailItem.career;

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.CallPlayerOperationOpen, true);
    }

    public void UpdateItem(System.Object param)
    {
        gameObject.SetActive(true);

        // A recycled row is shown, assembled, then filled, in that order, because SetContentImpl
        // writes to fields bound during assembly.
        AutoAssembleUI(false);

        SetContentImpl(param);
    }
}
