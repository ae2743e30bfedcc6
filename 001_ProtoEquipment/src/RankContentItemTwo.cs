/*
 * Renders one row of the second leaderboard layout straight into name, level and rank labels, with
 * no sub-grid. SetContentImpl reads RankItemDataTwo and builds mDetaileItemTwo with the rank index
 * prepended. It fills the labels from the first two data columns and sets the VIP and game-center
 * badges in the same way as RankContentItem. OnClickMenu and UpdateItem follow the RankContentItem
 * path, using the second data set.
 */
using System;
using System.Collections.Generic;
using Albenor.Commons.Network;
using UnityEngine;

/// <summary>
/// 排行内容单项
/// </summary>
public class RankContentItemTwo : ASUIItemBase, IWrapUpdate
{
    /// <summary>
    /// Holds the rank index followed by the data columns; only index 1, the first data column, is
    /// read, by OnClickMenu.
    /// </summary>
    List<String> mDetaileItemTwo = new List<string>();
    private RankItemDataTwo mCurrentItemDataTwo;
    private int mIndex_2;
    private GameObject mSubItemgo_2;

    private ContainerWidget mSubItemContainer;
    private GameObject mSubItemgo;
    private UISprite mMsdkIcon;
    private UISprite mMsdkCenter;

    private UILabel mName;
    private UILabel mLevel;
    private UILabel mRank;
    private UISprite mSpriteContent;
    private GameObject mbtn;

    public override void SetContentImpl(object content)
    {
        mCurrentItemDataTwo = content as RankItemDataTwo;

        if (mCurrentItemDataTwo != null)
        {
            mDetaileItemTwo.Clear();
            mDetaileItemTwo.AddRange(mCurrentItemDataTwo.mDetailItem_2.data);
            mIndex_2 = mCurrentItemDataTwo.mDetailItem_2.index;
            mDetaileItemTwo.Insert(0, mIndex_2.ToString());

            List<string> row = mCurrentItemDataTwo.mDetailItem_2.data;

            // The row needs at least two data columns: column 0 is shown as the name and column 1
            // as the level.
            mName.text = row[0].ToString();
            mLevel.text = row[1].ToString();
            // The label bound from the "content" widget shows the rank number.
            mRank.text = mCurrentItemDataTwo.mDetailItem_2.index.ToString();
            mMsdkIcon.spriteName = CommonTools.GetSDKUserVipType(mCurrentItemDataTwo.mDetailItem_2.vipType);

            // The badge shows only outside checking mode on QQ or Weixin, and only for game-center
            // entries; in every other case it is hidden.
            if (!SDKConnecterRoot.sChecking && (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ ||
                SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin))
            {
                mMsdkCenter.gameObject.SetActive(mCurrentItemDataTwo.mDetailItem_2.startFromGameCenter);
                mMsdkCenter.GetComponent<UISprite>().spriteName = SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ ? "SDK_CENTER_QQ" : "SDK_CENTER_WX";
            }
            else
            {
                    mMsdkCenter.gameObject.SetActive(false);
                }

            // Every row uses the same fixed background sprite, whatever its rank.
            mSpriteContent.spriteName = "yb_pm4";

            gameObject.SetActive(true);
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "content":
                mRank = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "spritecontent":
                mSpriteContent = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "msdkIcon":
                mMsdkIcon = widget.widgetGo.GetComponent<UISprite>();
                // Clicking the game-center badge sends request 3504 with the current platform
                // type.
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

    public void OnClickMenu()
    {
        string key = mCurrentItemDataTwo.mDetailItem_2.key;

        // A key that fails IsNumic opens no popup, since the key goes through int.Parse for
        // SetInfo.
        if (!CommonTools.IsNumic(key))
        {
            return;
        }

        PlayerOperationInfo currentPlayer = PlayerOperationInfo.GetInstance();

        currentPlayer.SetInfo(int.Parse(key), mDetaileItemTwo[1], gameObject.transform.localPosition);

        currentPlayer.m_nCareer = mCurrentItemDataTwo.mDetailItem_2.career;

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.CallPlayerOperationOpen, true);
    }

    public void UpdateItem(System.Object param)
    {
        gameObject.SetActive(true);

        // The row is shown, assembled, then filled, because SetContentImpl writes to labels bound
        // during assembly.
        AutoAssembleUI(false);

        SetContentImpl(param);
    }
}
