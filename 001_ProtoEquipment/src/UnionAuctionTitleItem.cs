/*
 * Builds one expandable auction menu heading from a BidMenuItem. SetContentImpl sets the title,
 * clones a hidden child template once per sub-menu entry, and opens the child grid only when one
 * of those entries matches the manager's current search menu id. Clicking the heading marks its
 * toggle, sends a page-0 bid query (message 351) for the heading's own id unless that id is
 * already being searched, and flips the child grid open or closed. Clicking a child sends the same
 * query with the child's id, which is read back from the child's object name. Both the content and
 * heading paths then ask the grid, and one frame later the enclosing UITable, to lay out again,
 * and RefreshState re-syncs every toggle against the current search id.
 */
using System.Collections;
using UnityEngine;
using System;
using System.Collections.Generic;
using ProtoBid;
using Albenor.Commons.Network;

public class UnionAuctionTitleItem : ASUIItemBase 
{
    private UILabel mTitleName;

    private BidMenuItem mItemInfo;

    private UIToggle mItemToggle;

    private UIGrid mChildrenRoot;

    /// <summary>
    /// Template for the child rows. It is deactivated as soon as it is assembled and only its
    /// clones are activated, so the template itself never shows in the grid.
    /// </summary>
    private GameObject mChildItem;

    private UITable mParentTabel;

    private UISprite mDesSprite;




    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "TitleName":
                mTitleName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "BG4":// 展开父标题
                 UIEventListener.Get(widget.widgetGo).onClick = OnCliclkTitleItem;
                mItemToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;

            case "ItemSelected":
                break;
            case "childrenRoot":
                mChildrenRoot = widget.widgetGo.GetComponent<UIGrid>();
                break;
            case "childitem":
                mChildItem = widget.widgetGo;
                mChildItem.SetActive(false);
                break;
            case "desSprite": // 小图标
                mDesSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
        
    }

    /// <summary>
    /// The heading toggle is forced on before the id check, so a click always leaves the heading
    /// marked even when no request is sent.
    /// </summary>
    private void OnCliclkTitleItem(GameObject go)
    {  
         
        mItemToggle.Set(true);
        // No request is sent when this heading is already the active search, but the
        // expand/collapse below still runs, so a repeat click only folds or unfolds the children.
        if (mItemInfo.id != UnionAuctionManager.GetInstance().SearchMsg.menuId)
        {
            C0351_BidQueryReqMessage msg = new C0351_BidQueryReqMessage();
            msg.curPage = 0;
            msg.menuId = mItemInfo.id;
            Notification data = GameServerHelper.GetInstance().GetMessage(351);
            data.SetData<C0351_BidQueryReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(data);
            
        } 

        mChildrenRoot.gameObject.SetActive(!mChildrenRoot.gameObject.activeSelf); 
        // The sprite follows the state just set: "tg_jianhao" while the grid is visible and
        // "tg_jiahao" while it is hidden.
        mDesSprite.spriteName = (mChildrenRoot.gameObject.activeSelf ? "tg_jianhao" : "tg_jiahao");
        mDesSprite.MakePixelPerfect();
        mChildrenRoot.repositionNow = true;
        StartCoroutine(YieldRePosition());
    }

    private void Child_Btn_Click(GameObject go)
    { 
        // SetContentImpl names each child object after its sub-item id, so parsing the name
        // recovers the menu id. For example, a child named "12" queries menu 12; Convert.ToInt32
        // throws on a name that is not numeric.
        int Index = System.Convert.ToInt32(go.name); 
        C0351_BidQueryReqMessage msg = new C0351_BidQueryReqMessage();
        msg.curPage = 0;
        msg.menuId = Index;
        Notification data = GameServerHelper.GetInstance().GetMessage(351);
        data.SetData<C0351_BidQueryReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(data);
    }

    /// <summary>
    /// Waiting until the end of the frame lets the grid's own reposition settle its size before the
    /// parent table restacks the rows. The parent UITable is looked up once and then cached; if
    /// none is found, nothing is restacked.
    /// </summary>
    private IEnumerator YieldRePosition()
    {
        yield return new WaitForEndOfFrame();
        if (mParentTabel == null)
        {
            mParentTabel = transform.GetComponentInParent<UITable>();
        } 

        if (mParentTabel != null)
        {
            mParentTabel.repositionNow = true;
        }
       
    }

    public override void SetContentImpl(object content)
    {

       
        mItemInfo = content as BidMenuItem; 
        mTitleName.text = mItemInfo.name;
        this.gameObject.SetActive(true);

        // The expand icon is hidden when there are no sub-items, since there is nothing to unfold.
        mDesSprite.gameObject.SetActive(!(mItemInfo.subItems.Count == 0));
        bool selected = false;
        for (int i = 0; i < mItemInfo.subItems.Count; i++)
        {
            GameObject item = NGUITools.AddChild(mChildrenRoot.gameObject,mChildItem);
            item.SetActive(true);
            item.GetComponentInChildren<UILabel>().text = mItemInfo.subItems[i].name;
            item.name = mItemInfo.subItems[i].id.ToString();
            UIEventListener.Get(item).onClick = Child_Btn_Click;
            // For example, if the current search menuId is 12 and one sub-item has id 12, selected
            // becomes true and the heading starts expanded with that child highlighted by
            // RefreshState.
            if (mItemInfo.subItems[i].id == UnionAuctionManager.GetInstance().SearchMsg.menuId)
            {
                selected = true;
            }
        }

        mChildrenRoot.gameObject.SetActive(selected);
        mDesSprite.spriteName = (mChildrenRoot.gameObject.activeSelf ? "tg_jianhao" : "tg_jiahao");
        mDesSprite.MakePixelPerfect();
        RefreshState();

        mChildrenRoot.repositionNow = true;
        StartCoroutine(YieldRePosition());

       
    }

    /// <summary>
    /// The whole row object is destroyed rather than reset, so a cleared item is not reused.
    /// </summary>
    public override void ClearContent()
    {
        mItemInfo = null;
        GameObject.Destroy(gameObject);
    }

    /// <summary>
    /// Only children whose names parse as integers are touched; each one's toggle is on exactly
    /// when its id equals the current search id. The heading's own toggle is on only when the
    /// search targets the heading's id itself, not one of its children.
    /// </summary>
    public void RefreshState()
    {
        foreach (Transform item in mChildrenRoot.transform)
        {
            int filterID = -1;
            if (int.TryParse(item.name, out filterID))
            {
                if (filterID == UnionAuctionManager.GetInstance().SearchMsg.menuId)
                { 
                    item.GetComponent<UIToggle>().Set(true);
                }
                else
                {
                    item.GetComponent<UIToggle>().Set(false);
                }
            }
        }

        mItemToggle.Set((UnionAuctionManager.GetInstance().SearchMsg.menuId == mItemInfo.id));
      
    }

}
