/*
 * Renders one row of the ring selection list: a set of goods icons, a title, a wedding type
 * sprite, a cost and the toggles that mark the selected row. SetContentImpl fills the row from a
 * MarryRingItem, cloning one icon per goods entry into the grid. It reads the selected ring id
 * from the open MarriageRingSelectUI. The continue button sends either a ring change or a ring
 * apply request, chosen by the earlier ring id that MarriageManager holds.
 */
using System;
using UnityEngine;
using ProtoMarry;


public class MarriageRingItem : ASUIItemBase
{
    private UISprite frame;
    private UIIcon icon;
    private UILabel num;
    private UILabel goodsName;
    private UILabel cost;
    private UISprite costIcon;
    private UILabel add;
    private UILabel tittle;
    private GameObject btn;//信物预览按钮
    private GameObject mSelectbtn;//选择结婚方式按钮
    private GameObject m_pOkBtn;//继续按钮
    private GameObject mGrid;
    private GameObject mEffect;
    /// <summary>
    /// 所有数据
    /// </summary>
    public ProtoMarry.MarryRingItem m_pRingItem;
    /// <summary>
    /// 物品展示
    /// </summary>
    public ItemCell m_pRingItemCell;
    #region Test
    UILabel mCount;
    UISprite mWedding;
    #endregion

    private bool isCon = false;
    /// <summary>
    /// A value above 0 makes the continue button send a change request instead of an apply request.
    /// </summary>
    private int m_pPreCurRingID = -1;
        
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched first by data type and then by the Type property. In the second
        // pass, Grid, ContinueButton and EFFECT are picked up only when typed as buttons.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.SPRITE://这是边框
                SUISpriteWidget sprite = widget as SUISpriteWidget;
                switch (widget.widgetGo.name)
                {
                    case "frame":
                        frame = sprite.sprite;
                        break;
                    case "icon":
                        icon = sprite.sprite.GetComponent<UIIcon>();
                        // The template icon is hidden; only its clones made in SetContentImpl are
                        // shown.
                        icon.gameObject.SetActive(false);
                        break;
                    case "Wedding":
                        mWedding = sprite.widgetGo.GetComponent<UISprite>();
                        break;
                }
                break;
            case SteinUIWidgetType.BUTTON:
                switch (widget.widgetGo.name)
                {
                    case "tips_btn":
                        btn = widget.widgetGo;
                        break;
                    case "Selectbtn":
                        mSelectbtn = widget.widgetGo;
                        break;

                }
                break;
            case SteinUIWidgetType.LABLE:      
                SUILableWidget lable = widget as SUILableWidget;            
                switch (widget.widgetGo.name)
                {
                    case "num":
                        num = lable.lable;
                        break;
                    case "name":
                        goodsName = lable.lable;
                        break;
                    case "cost":
                        cost = lable.lable;
                        costIcon = lable.widgetGo.GetComponentInChildren<UISprite>();
                        break;
                    case "Add":
                        add = lable.lable;
                        break;
                    case "Tittle":
                        tittle = lable.lable;
                        break;
                }
                break;
        }
        switch (widget.Type)
        {
            case SteinUIWidgetType.BUTTON:
                switch (widget.widgetGo.name)
                {
                    case "Grid":
                        mGrid = widget.widgetGo;
                        break;
                    case "ContinueButton":
                        m_pOkBtn = widget.widgetGo;
                        UIEventListener.Get(m_pOkBtn).onClick = OnSelectClick;
                        break;

                    case "EFFECT":
                        mEffect = widget.widgetGo;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Both branches send this row's ring id. Message 1238 is sent when the stored earlier id is
    /// above 0, and 1231 otherwise, so an earlier id of -1 or 0 always takes the apply path.
    /// </summary>
    private void OnSelectClick(GameObject pObj)
    {
            //重复选择这个信物吗
            if (m_pPreCurRingID > 0)
            {
                //变更信物 ringId: 信物id
                ProtoMarry.C1238_MarryRingChangeReqMessage m_pMessage = new ProtoMarry.C1238_MarryRingChangeReqMessage();
                m_pMessage.ringId = this.m_pRingItem.rindId;
                Albenor.Commons.Network.Notification m_pNotification = GameServerHelper.GetInstance().GetMessage(1238);
                m_pNotification.SetData(m_pMessage);
                GameServerHelper.GetInstance().SendMessage(m_pNotification);
            }
            else
            {
                //记录玩家要求 , 记录选中的信物好让玩家点击继续以后能选定
                ProtoMarry.C1231_MarryApplyReqMessage m_pMessage = new ProtoMarry.C1231_MarryApplyReqMessage();
                m_pMessage.ringId = this.m_pRingItem.rindId;
                Albenor.Commons.Network.Notification m_pNotification = GameServerHelper.GetInstance().GetMessage(1231);
                m_pNotification.SetData(m_pMessage);
                GameServerHelper.GetInstance().SendMessage(m_pNotification);
            }
        
    }
    public override void SetContentImpl(object content)
    {

        // A null content leaves the row unchanged.
        if (content == null)
        {
            return;
        }

        m_pRingItem = content as ProtoMarry.MarryRingItem;

        // The earlier ring id is read fresh on every fill, since MarriageRingSelectUI.OnStart sets
        // it before the list is filled.
        m_pPreCurRingID = -1;
        m_pPreCurRingID = MarriageManager.GetInst().PPreCurRingID;

        for (int i = 0; i < m_pRingItem.ringItem.Count; i++)
        {
            // Each pass clones the current icon and keeps the clone in the same field, so the next
            // pass clones the previous clone. frame, btn and mEffect are then rebound to the new
            // clone's children.
            icon = UnityEngine.Object.Instantiate(icon);
            icon.gameObject.SetActive(true);
            m_pRingItemCell = new ItemCell();

            frame = icon.transform.Find("frame").GetComponent<UISprite>();
            btn = icon.transform.Find("tips_btn").gameObject;
            mEffect = icon.transform.Find("EFFECT").gameObject;
            #region test
            mCount = icon.transform.Find("Count").GetComponent<UILabel>();
            #endregion

            // The goods type picks the ItemDataBase subclass, which then initializes itself from
            // the whole entry.
            GoodsDataType m_pGoodsDataType = (GoodsDataType)m_pRingItem.ringItem[i].commonItem.type;
            ItemDataBase m_pItemDataBase = ItemDataBase.CreateGoodsDataByType(m_pGoodsDataType);
            m_pItemDataBase.Init(m_pRingItem.ringItem[i]);

            m_pRingItemCell.SetData(m_pItemDataBase);

            m_pRingItemCell.isLock = false;
            icon.IconID = m_pRingItemCell.data.imageId;
            CommonTools.SetQuality(frame, m_pRingItemCell.data.qualityType);
            CommonTools.SetGoodsEffect(mEffect, m_pRingItemCell.data.effectId);
            mCount.text = CommonTools.GetChineseAmount(m_pRingItemCell.count);
            icon.transform.SetParent(mGrid.transform);

            // Row-level fields are set once, from the first pass only. With no goods entries, the
            // title, cost and toggles are left untouched.
            if (i == 0)
            {
                add.text = string.Empty;
                tittle.text = m_pRingItem.desc;
                mWedding.spriteName = m_pRingItem.iconId;

                // Three known icon ids pick matching decoration and button sprites; any other id
                // leaves them as they are.
                switch (m_pRingItem.iconId)
                {
                    case "H_by":
                        mWedding.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "H_3";
                        mSelectbtn.GetComponent<UISprite>().spriteName = "H_tiao3";
                        break;
                    case "H_hj":
                        mWedding.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "H_2";
                        mSelectbtn.GetComponent<UISprite>().spriteName = "H_tiao2";
                        break;
                    case "H_sh":
                        mWedding.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "H_1";
                        mSelectbtn.GetComponent<UISprite>().spriteName = "H_tiao";
                        break;
                    default:
                        break;
                }

                cost.text = m_pRingItem.moneyItem.num.ToString();
                costIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(m_pRingItem.moneyItem.type);

                // Expects MarriageRingSelectUI to be open. Both toggles turn on only for the row
                // whose id equals that screen's current ring id, which its OnStart sets to the
                // first item.
                MarriageRingSelectUI m_pMarriageRingSelectUI = (MarriageRingSelectUI)SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineMarriage.MODULE_ID).GetOpennedUi((int)MarriageModuleUIID.MarriageRingSelect);
                mSelectbtn.GetComponent<UIToggle>().value = (m_pMarriageRingSelectUI.m_pRingListMsg.curRingId == m_pRingItem.rindId);
                m_pOkBtn.GetComponent<UIToggle>().value = (m_pMarriageRingSelectUI.m_pRingListMsg.curRingId == m_pRingItem.rindId);
            }

            // The index name lets OnShowTips map a click back to its entry.
            icon.name = i.ToString();

            UIEventListener.Get(btn).onClick = OnShowTips;
        }
    }
    /// <summary>
    /// 处理tips按钮点击事件
    /// </summary>
    /// <param name="pObj"></param>
    public void OnShowTips(GameObject pObj)
    {
        // The tips button is a child of an icon clone, so its parent's name is the entry index.
        // For example, a click in the clone named "1" opens tips for ringItem[1].
        TipsUtils.OpenTips(TipsSource.Instance,
                CommonTools.GetItemCell(m_pRingItem.ringItem[int.Parse(pObj.transform.parent.name)], 1));
    }

    /// <summary>
    /// Disables the tips.
    /// </summary>
    public void DisableTips()
    {
    }
}
