/*
 * Shows a notice for the first upcoming item in a list. A singleton manager holds the list it is
 * given and an open level, and picks the first item whose open level is above the player's level.
 * It opens or reopens the notice panel through the role-head module, passing the item and an
 * animation flag. The panel fills its labels and icon from the item and, when animated, slides in
 * from the right and then fades its content in.
 */
using System;
using System.Collections.Generic;
using ProtoPlayNotice;
using UnityEngine;

public class PlayNoticeUIData
{
    public PlayItem PlayItem;

    public bool IsAnimation;
}

public class PlayNotcieManager
{
    private static PlayNotcieManager mInatance;

    public List<PlayItem> mPlayItemList;

    private PlayItem mCurrentPlayItem;

    private bool mIsHavePlayItem;
    
    /// <summary>
    /// Static, and 0 until SetOpenLevel is called. Below this level, neither TryGetPlayItem nor
    /// ShowCurrentPlayItem does anything.
    /// </summary>
    public static int mOpenLevel = 0; // 展示开启等级

    private PlayNotcieManager()
    {
        mPlayItemList = new List<PlayItem>();
    }

    public static PlayNotcieManager GetInstance()
    {
        if (mInatance == null)
        {
            mInatance = new PlayNotcieManager();
        }

        return mInatance;
    }

    public void AddPlayItemList(List<PlayItem> list)
    {
        // Replaces the list instead of appending to it; a null list makes TryGetPlayItem do
        // nothing.
        mPlayItemList = list;
    }

    public void SetOpenLevel(int level)
    {
        mOpenLevel = level;
    }

    public void TryGetPlayItem()
    {
        int level = RoleCharacter.GetInstance().ActorModel.Level;
        if (level < mOpenLevel)
        {
            return;
        }

        if (mPlayItemList != null && mPlayItemList.Count > 0)
        {
            // List order decides which item is chosen. For example, with open levels 10, 20 and 30
            // and a player at level 15, the item at 20 is picked.
            for (int i = 0; i < mPlayItemList.Count; i++)
            {
                PlayItem item = mPlayItemList[i];
                if (item.openLevel > level)
                {
                    // The panel is reopened only when the chosen item changes, so a repeat call at
                    // the same level shows nothing new.
                    if (mCurrentPlayItem != item)
                    {
                        // 先即关闭
                        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN))
                        {                            
                            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.OpenORClosePlayNotice);
                        }

                        PlayNoticeUIData data = new PlayNoticeUIData();
                        data.PlayItem = item;
                        data.IsAnimation = true;
                        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.OpenORClosePlayNotice, data);

                        mCurrentPlayItem = item;
                    }


                    mIsHavePlayItem = true;
                    break;
                }

                // Reset for every item that is skipped, so after the loop it is true only if the
                // break was reached.
                mIsHavePlayItem = false;

            }
             

            // When no item is above the player's level, the notice is closed if the role-head main
            // UI is open and the current item is forgotten.
            if (!mIsHavePlayItem)
            {
                if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN))
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.OpenORClosePlayNotice);
                }

                mCurrentPlayItem = null;
            }

        }
    }

    public void ShowCurrentPlayItem()
    {
        int level = RoleCharacter.GetInstance().ActorModel.Level;
        if (level < mOpenLevel)
        {
            return;
        }

        if (mCurrentPlayItem != null)
        { 
            // 再开启
            PlayNoticeUIData data = new PlayNoticeUIData();
            data.PlayItem = mCurrentPlayItem;
            data.IsAnimation = false;
            // Shows the remembered item again without the slide-in.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.OpenORClosePlayNotice, data);
        }
        else
        {
            // 如果没有活动则尝试请求
            TryGetPlayItem();
        }
    }
 
}
public class PlayNoticeUI : ASteinUIBase
{
    private UILabel mPlayDesLabel;

    private UILabel mPlayTitleLabel;

    private UISprite mSpriteFrame;

    private UIIcon mIcon;

    private GameObject mContentGo;

    private PlayItem mPlayItem;

    private TweenPosition mTweenPostion;

    private TweenAlpha mContentTweenAlpha;

    private bool mIsAnimation; 

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
        PlayNoticeUIData data = param as PlayNoticeUIData;
        // Any other param keeps the item and flag from the previous start.
        if (data != null)
        {
            mPlayItem = data.PlayItem;
            mIsAnimation = data.IsAnimation;
        }
    }

    public override void OnOpenBegin()
    {
         
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        if (mPlayItem != null)
        {
            mPlayDesLabel.text = mPlayItem.detail;
            mPlayTitleLabel.text = mPlayItem.playName;
            mIcon.IconID = mPlayItem.iconId;
            // 播放动画
            if (mIsAnimation)
            {
                SetContentTweenAlpha();

                // NGUI's TweenPosition.Begin reuses the TweenPosition already on this object, so
                // the component set up here is the one that runs and receives the finished
                // callback.
                mTweenPostion = GetComponent<TweenPosition>();
                if (mTweenPostion == null)
                {
                    mTweenPostion = gameObject.AddComponent<TweenPosition>();
                }

                // The panel starts 380 units to the right and slides to the origin over one
                // second.
                mTweenPostion.value = new Vector3(380, 0, 0);
                mTweenPostion.SetStartToCurrentValue();
                TweenPosition.Begin(gameObject, 1, Vector3.zero);

                // SetOnFinished replaces any earlier callbacks, so repeated opens run ShowContent
                // once.
                mTweenPostion.SetOnFinished(ShowContent);
            }
            else
            {
                // In this path the panel is placed at once and the content keeps its current
                // alpha.
                gameObject.transform.localPosition = Vector3.zero;
            }
        }
    }

    private void ShowContent()
    {
        // Fades the content from the alpha 0 set in SetContentTweenAlpha up to 1 over two seconds.
        TweenAlpha.Begin(mContentGo, 2, 1);
    }

    public override void OnStop(object param = null)
    {
         
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // All five named widgets, labels included, are captured only when their widget type is
        // IMAGE.
        switch (widget.Type)
        {
            case SteinUIWidgetType.IMAGE:
                switch (widget.widgetGo.name)
                {
                    case "Des":
                        mPlayDesLabel = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Title":
                        mPlayTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Frame":
                        mSpriteFrame = widget.widgetGo.GetComponent<UISprite>();
                        break;
                    case "Icon":
						mIcon = widget.widgetGo.GetComponent<UIIcon>();
                        break;
                    case "Content":
                        mContentGo = widget.widgetGo;
                        break;
                }

                break;
        }
    }


    private void SetContentTweenAlpha()
    {
        mContentTweenAlpha = mContentGo.GetComponent<TweenAlpha>();
        if (mContentTweenAlpha == null)
        {
            mContentTweenAlpha = mContentGo.AddComponent<TweenAlpha>();
        }

        mContentTweenAlpha.value = 0;

        mContentTweenAlpha.SetStartToCurrentValue();

        // Left disabled so the fade waits until the slide finishes; ShowContent starts it.
        mContentTweenAlpha.enabled = false;
    }
}
