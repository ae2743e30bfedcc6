/*
 * Draws one auction category title that expands into clickable subcategory buttons. Clicking the
 * title stores its id in ViewBoothPanel.mCurrentAuctionType, notifies the auction module, and
 * flips between building one clone of the childitem template per sub item and clearing the child
 * root. After either change the child grid is flagged to reposition, and the parent UITable is
 * flagged at the end of the frame. Subcategory clicks recover their id from the clone's GameObject
 * name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoAuction;

public class AuctionTitleItem : ASUIItemBase
{
    public int mItemId;
    public string mItemName ;
    UILabel mTitleName;
    AuctionInfoItem mItemInfo;
    GameObject mSelectedGo;
    UIGrid mChildrenRoot;
    GameObject mChildItem ;
    UITable mParentTabel;
    /// <summary>
    /// Expanded state; it starts false, so the first click always expands.
    /// </summary>
    bool isToggle;
    UISprite mDesSprite;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "TitleName":
                {
                    mTitleName = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "BG4":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = OnCliclkTitleItem;
                    break;
                }
            case "ItemSelected":
                {
                    mSelectedGo = widget.widgetGo;
                    break;
                }
            case "childrenRoot":
                {
                    mChildrenRoot = widget.widgetGo.GetComponent<UIGrid>();
                    break;
                }
            case "childitem":
                {
                    mChildItem = widget.widgetGo;
                    break;
                }
            case "desSprite":
                {
                    mDesSprite = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            default:
                break;
        }

    }

    void OnCliclkTitleItem(GameObject go)
    { 	
		// The module is called with this title's id on every click, whether the click expands or
		// collapses.
		ViewBoothPanel.mCurrentAuctionType = mItemId;
		isToggle = !isToggle;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAuction.MOUDLE_ID, XBModuleDefine.DefineAuction.ButtonClick, mItemId);
        
        if (isToggle)
        {
            mDesSprite.spriteName = "tg_jianhao";
            mDesSprite.MakePixelPerfect();
            for (int i = 0; i < mItemInfo.subItems.Count; i++)
            {
                // Each clone is named after its sub item id so that Child_Btn_Click can parse it
                // back.
                GameObject go1 = NGUITools.AddChild(mChildrenRoot.gameObject, mChildItem);
                go1.SetActive(true);
                go1.GetComponentInChildren<UILabel>().text = mItemInfo.subItems[i].name;
                go1.name = mItemInfo.subItems[i].id.ToString();
                UIEventListener.Get(go1).onClick = Child_Btn_Click;
            }
            // The parent table is looked up on the first expansion, which always comes before any
            // collapse, so the coroutine reads a field that was already assigned on both paths.
            if (mParentTabel == null)
            {
                mParentTabel = transform.GetComponentInParent<UITable>();
            }
        }
        else
        {
            mDesSprite.spriteName = "tg_jiahao";
            mDesSprite.MakePixelPerfect();
            mChildrenRoot.transform.DestroyChildrenNotVisible();
        }
        mChildrenRoot.repositionNow = true;  
        StartCoroutine(YieldRePosition());
    }

    /// <summary>
    /// go.name has to be the numeric id set when the clone was made; Convert.ToInt32 throws on any
    /// other name.
    /// </summary>
    void Child_Btn_Click(GameObject go)
    {
        int type = System.Convert.ToInt32(go.name);
		ViewBoothPanel.mCurrentAuctionType = type;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAuction.MOUDLE_ID, XBModuleDefine.DefineAuction.ButtonClick, type);     
    }

    /// <summary>
    /// Defers the parent table's reposition to the end of the frame, after the child grid was
    /// flagged to reposition.
    /// </summary>
    IEnumerator YieldRePosition()
    {
        yield return new WaitForEndOfFrame();
        mParentTabel.repositionNow = true;
    }

    public override void SetContentImpl(object content)
    {
        mItemInfo = content as AuctionInfoItem;
        mItemId = mItemInfo.id;
        mTitleName.text = mItemInfo.name;
        gameObject.SetActive(true);

        // Without sub items, the expand and collapse sprite is hidden.
        if (mItemInfo.subItems.Count == 0)
        {
            mDesSprite.gameObject.SetActive(false);
        }
}

    /// <summary>
    /// Clearing destroys the whole title object instead of resetting it.
    /// </summary>
    public override void ClearContent()
    {
        mItemInfo = null;
        Destroy(gameObject);
    }

    public void SetSelectedStatus(bool status)
    {
        mSelectedGo.SetActive(status);
    }
}
