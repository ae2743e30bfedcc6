/*
 * Shows one retrieve entry from a RecoveryItem with its cost, reward icons and a button, in either
 * normal or perfect mode. The owner must call SetRetriveType and SetControllUILogic before setting
 * content, because SetContentImpl branches on the type and UpdateContent writes to the owning
 * RetrieveUI. When the used count reaches its maximum, UpdateContent removes the entry from the
 * owner's data, slides it off, destroys it and raises AnimationFinish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class RetrieveItem : ASUIItemBase
{
    /// <summary>
    /// Raised after the slide-out, once Destroy has been called on the item.
    /// </summary>
    public System.Action AnimationFinish;

    private UILabel Lable001;
    private UILabel Lable002;
    private UILabel NumLabel;
    private UISprite ExpentIcon;
    private RetriveType mType;
    private GameObject mRewardItem;
    private UIGrid mRewardRoot;
    private UILabel btnLabel;
    private GameObject Btn;
    private RetrieveUI mRetrieveUI;

    /// <summary>
    /// Set when the item reaches its limit and starts leaving, so the removal steps run only once.
    /// </summary>
    public bool IsRetrieved
    {
        get;
        private set;
    }

    public ProtoRevovery.RecoveryItem data
    {
        get;
        set;
    }
    
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Label1":
                Lable001 = widget.GetComponent<UILabel>();
                break;
            case "Label2":
                Lable002 = widget.GetComponent<UILabel>();
                break;
            case "numLabel":
                NumLabel = widget.GetComponent<UILabel>();
                break;
            case "icon":
                ExpentIcon = widget.GetComponent<UISprite>();
                break;
            case "rewarditem":
                 mRewardItem = widget.widgetGo;
                break;
            case "RewardsRoot":
                mRewardRoot = widget.GetComponent<UIGrid>();
                break;
            case "perfectButton":
                Btn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnRetrieveBtn_Click;
                break;
            case "Label":              
                btnLabel = widget.GetComponent<UILabel>();                
                break;
        }
    }

    private void OnRetrieveBtn_Click(GameObject go)
    {
        // The retrieve type is cast to AwardDataManager's enum, which relies on the two enums
        // sharing underlying values.
        AwardDataManager.GetInstance().SendRetrieve(data.recoveryId, (AwardDataManager.EnumRetrieveType)mType);
    }

    public void SetControllUILogic(RetrieveUI retrieveUI)
    {
        mRetrieveUI = retrieveUI;
    }

    
    public void SetRetriveType(RetriveType _type)
    {
        mType = _type;
        
    }

    public override void SetContentImpl(object content)
    {
        _itemData = content;
        
        data = content as ProtoRevovery.RecoveryItem;
        Lable001.text = data.recoveryName;
        //  type为等于0的时候为普通找回
        if (mType == RetriveType.NORMAL)
        {
            // Each mode uses its own token cost, reward list and button text.
            NumLabel.text = data.tokens.num.ToString();
            CommonTools.SetTokenTypeSmallIcon(ExpentIcon, data.tokens.type);
            ExpentIcon.MakePixelPerfect();
            CreateRewards(data.receiveItems);
            btnLabel.text = ManualLangCommon.GetString(44734);
        }
            //  完美找回
        else
        {
            NumLabel.text = data.perfectTokens.num.ToString();
            CommonTools.SetTokenTypeSmallIcon(ExpentIcon, data.perfectTokens.type);
            ExpentIcon.MakePixelPerfect();
            CreateRewards(data.perfectReceiveItems);
            btnLabel.text = ManualLangCommon.GetString(44733);
        }

        // Passing true makes the grid reposition as soon as the item is gone.
        UpdateContent(true);
    }

    public void UpdateContent(bool isRepositionNow)
    {
        Lable002.text = string.Format("{0}({1}/{2})", ManualLangCommon.GetString(44741), data.recoveryNum, data.maxNum);
        //  已达上限
        if (data.recoveryNum >= data.maxNum)
        {
            btnLabel.text = ManualLangCommon.GetString(44742);
            Btn.GetComponent<BoxCollider>().enabled = false;
            UISprite sprite = Btn.GetComponentInChildren<UISprite>();
            if (sprite != null)
            {
                Btn.GetComponentInChildren<UISprite>().gameObject.SetActive(false);
            }
            if (!IsRetrieved)
            {
                IsRetrieved = true;
                mRetrieveUI.tapItemsMap.Remove(gameObject.name);
                // Single throws unless exactly one ServerData entry has this recoveryId.
                mRetrieveUI.ServerData.item.Remove(mRetrieveUI.ServerData.item.Where(p => p.recoveryId == data.recoveryId).Single());
                StartCoroutine(ItemAnimation(isRepositionNow));
            }
        }
    }

    private IEnumerator ItemAnimation(bool isRepositionNow)
    {
        yield return new WaitForSeconds(0.2f);
        // Slides the item 1000 units to the right over 0.5 seconds, then waits for the tween to
        // finish.
        TweenPosition.Begin(gameObject, 0.5f, new Vector3(transform.localPosition.x + 1000f, transform.localPosition.y, 0f));
        yield return new WaitForSeconds(0.5f);
        // Unity destroys the object at the end of the frame, so the lines below still run.
        Destroy(gameObject);
        if (isRepositionNow)
        {
            mRetrieveUI.Grid.repositionNow = true;
        }
        
        SendAniFinishMessage();
    }

    private void SendAniFinishMessage()
    {
        if (AnimationFinish != null)
            AnimationFinish();
    }

    private void CreateRewards(ProtoGoodsCommon.TokenAndGoodsLiteItem lite)
    {
        //  服务器没有返回找回物
        if (lite == null)
        {
            return;
        }

        List<ItemCell> list = CommonTools.GetItemCell(lite);

        // A null or empty reward list returns before the clear, so earlier reward icons stay.
        if (list == null || list.Count <= 0)
            return;

        mRewardRoot.transform.DestroyChildrenNotVisible();
        for (int i = 0; i < list.Count; i++)
        {
            // Each reward is a clone of the rewarditem template, activated and given its own
            // RewardItem.
            GameObject reward = NGUITools.AddChild(mRewardRoot.gameObject, mRewardItem);
            reward.SetActive(true);
            RewardItem item = reward.AddComponent<RewardItem>();
            item.AutoAssembleUI(false);
            item.SetContentImpl(list[i]);
        }
        mRewardRoot.repositionNow = true;
    }
}
