/*
 * Shows the ring in the player's equipment slot 10: its quality frame, icon, name and attribute
 * rows. The strengthen button hands that cell to the outfit process screen. OnPostWidgetAssemble
 * must first bind the widgets and give the attribute container its row prefab. Each OnStart then
 * fills the rows again and scrolls back to the top, and OnStop clears the rows. m_pRingCell is the
 * state shared between OnStart and the strengthen click.
 */
using System.Collections.Generic;
using UnityEngine;

public class MarriageRingUI : ASteinUIBase
{
    #region member
    private UISprite m_pGoodsFrame;
    private UIIcon m_pGoodsIcon;
    private UILabel m_pGoodsName;
    private GameObject m_pStrengthBtn;
    private ContainerWidget m_pAttContainer;
    private UIScrollView scrollView;
    private EquipmentCell m_pRingCell;
    #endregion

    #region override base function
    public override void OnStart(object param = null)
    {
        // The ring selection screen is closed first, so it does not stay open under this one.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMarriage.MODULE_ID, XBModuleDefine.DefineMarriage.UI_RING_SELECT))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMarriage.MODULE_ID, XBModuleDefine.DefineMarriage.UI_RING_SELECT);
        }

        // Slot 10 is read on every start. If the cell or its data is missing, every widget keeps
        // its previous content and the strengthen click returns early.
        m_pRingCell = RoleCharacter.GetInstance().RolePlayer.equipmentmanager.GetCell(10);
        if (m_pRingCell != null && m_pRingCell.data != null)
        {
            CommonTools.SetQuality(m_pGoodsFrame, m_pRingCell.data.qualityType);
            m_pGoodsIcon.IconID = m_pRingCell.data.imageId;
            m_pGoodsName.text = m_pRingCell.data.name;

            // The item data is cast to EquipmentData for TipsUtils, which turns it into a list of
            // property rows.
            EquipmentData equipData = m_pRingCell.data as EquipmentData;
           List<TipProperty> props =  TipsUtils.GetPropertys(equipData);
           // Old rows are cleared before new ones are set, so a ring with no properties shows an
           // empty list rather than stale rows.
           m_pAttContainer.container.Clear();
            if (props != null && props.Count > 0)
            {
                m_pAttContainer.SetContents(props.ToArray());
                m_pAttContainer.container.Reposition();
            }

           

            // The UITable is re-enabled and laid out both at once and through repositionNow, so
            // rows added this frame are placed correctly.
            UITable table = m_pAttContainer.widgetGo.GetComponent<UITable>();
            table.enabled = true;
            table.Reposition();
            /*　　　　table的enable属性为false时，设置repositionNow = true 会报错
            　　　　解决方法： 在调用repositionNow之前，先设置table的enable属性为true
            　　　　*/
            table.repositionNow = true;


            // A drag amount of (0, 0) scrolls the list back to its start, whatever position the
            // previous opening left it in.
            scrollView.SetDragAmount(0f, 0f, false);
        }
    }

    public override void OnOpenBegin()
    {

    }
    #region 自己写myuipanel实例化
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    #endregion

    //窗口打开结束
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    //控件加载完成，用来获取窗口上的控件脚本
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "property_container":
                m_pAttContainer = widget as ContainerWidget;  //获取和窗口配置文件的对应的
                // PROPERTY_ITEM is loaded once, and the module id is stamped on it before it
                // becomes the container's row prefab. Every row cloned from it therefore carries
                // this module's id.
                PropertyItem propItem = SteinGeneralUtils.EnsureComponent<PropertyItem>(Module.LoadGameObject("PROPERTY_ITEM"));     //item
                propItem._moduleId = this._module.ModuleID;
                m_pAttContainer.SetPrefab(propItem);
                Debug.Log(m_pAttContainer.container.transform.parent);
                // The scroll view is looked up on the parent of the container's grid, which must
                // carry a UIScrollView for the reset in OnStart to work.
                scrollView = m_pAttContainer.container.transform.parent.GetComponent<UIScrollView>();
                break;
            case "Name":
                m_pGoodsName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Frame":
                m_pGoodsFrame = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Icon":
                m_pGoodsIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "StrengthButton":
                m_pStrengthBtn = widget.widgetGo;
                UIEventListener.Get(m_pStrengthBtn).onClick = OnStrengthClick;
                break;
            default:
                break;
        }
    }

    public override void OnStop(object param = null)
    {
        // Clearing the rows on stop means the next OnStart always starts from an empty container.
        m_pAttContainer.container.Clear();
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    #endregion

    /// <summary>
    /// 窗口关闭结束
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    #region callback

    private void OnStrengthClick(GameObject pObj)
    {
        EquipmentManager equipMgr = RoleCharacter.GetInstance().RolePlayer.equipmentmanager;
        // The ring counts as worn only if the equipped cell of its second type is this same cell.
        // Otherwise the outfit screen is told it comes from the role bag. This needs OnStart to
        // have found a ring cell with data; without one the click does nothing.
        if (m_pRingCell == null || m_pRingCell.data == null)
        {
            return;
        }
        EquipmentCell cell = equipMgr.GetCellByType(m_pRingCell.data.secondType);
        GoodsContainerType containerType = GoodsContainerType.RoleBag;
        if (cell != null && cell == m_pRingCell)
        {
            containerType = GoodsContainerType.Outfit;
        }

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN, new OutfitProcessData(containerType, m_pRingCell, false));
    }
    #endregion
}
