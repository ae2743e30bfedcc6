/*
 * Shows one appearance template (ChildShapeTemplateItem) in a list and drives panels owned by the
 * opened BabyMainUI. SetContentImpl looks up that UI, resets its shared panels, and marks the
 * entry locked or unlocked by whether the template id is in BabyManager's Child.shapeIds. A click
 * builds a preview from the current baby's shape with the template's outward item in the last
 * slot. It passes that preview to the main UI and sets which purchase or condition panels show.
 * Shape and equipment events from BabyManager re-run the lock check while the entry is added.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoCommon;
using ProtoChild;

public class BabyOutlineiitem : ASUIItemBase
{

    private UIIcon m_Icon;
    private UILabel m_laber;
    private GameObject m_lock;
    private GameObject m_Item;
    private GameObject m_Cross;
    private BabyMainUI m_MainUI;
    /// <summary>
    /// Set in SetContentImpl. Clicks and events read it, so they rely on content having been bound
    /// first.
    /// </summary>
    private ChildShapeTemplateItem m_Template;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Icon":
                m_Icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Name":
                m_laber = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Lock":
                m_lock = widget.widgetGo;
                break;
            case "Item":
                m_Item = widget.widgetGo;
                // Only the Item widget takes clicks.
                UIEventListener.Get(widget.widgetGo).onClick = OnItemClick;
                break;

        }
    }


    public override void OnAdd()
    {
        base.OnAdd();
        // Paired with the removals in OnRemove.
        BabyManager.GetInst().ChildEquipChange += SetLockAndDress;
        BabyManager.GetInst().ChildShapeActive += SetLockAndDress; 
        BabyManager.GetInst().ChildShapeChange += SetLockAndDress; 
    }

    public override void OnRemove()
    {
        base.OnRemove();
        BabyManager.GetInst().ChildShapeActive -= SetLockAndDress;
        BabyManager.GetInst().ChildShapeChange -= SetLockAndDress;
        BabyManager.GetInst().ChildEquipChange -= SetLockAndDress;
    }

    private void OnItemClick(GameObject go)
    {
        // The preview gets a new ShapeItem whose items list is filled by AddRange. Replacing its
        // last element therefore leaves the current baby's own list unchanged.
        ChildBaseItem preview = new ChildBaseItem();
        ShapeItem shape = new ShapeItem();
        shape.items.AddRange(BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id).shapeItem.items);
        shape.bipId = BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id).shapeItem.bipId;
        shape.poseId = BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id).shapeItem.poseId;
        shape.scale = BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id).shapeItem.scale;
        shape.type = BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id).shapeItem.type;
        preview.shapeItem = shape;
        // The template's outward item replaces the last slot. This needs at least one copied item,
        // since an empty list gives index -1.
        preview.shapeItem.items[preview.shapeItem.items.Count - 1] = m_Template.outwardItem;
        m_MainUI.UpContourData(preview);
        m_MainUI.shopid = m_Template.id;
        // Runs before the branches below, which then override the visibility of the 'original'
        // object that it set.
        SetLockAndDress();

        // With no goods item, the template's detail text shows as the condition and the activate
        // button and goods are hidden.
        if (m_Template.goodsItem == null)
        {
            m_MainUI.m_Dress.transform.parent.Find("original").gameObject.SetActive(true);
            m_MainUI.m_Activate.SetActive(false);
            m_MainUI.m_OutGood.SetActive(false);
            m_MainUI.m_Condition.text = m_Template.detail;
        }
        else
        {
            m_MainUI.m_Dress.transform.parent.Find("original").gameObject.SetActive(true);
            m_MainUI.m_Activate.SetActive(true);
            m_MainUI.m_Condition.text = string.Empty;
            m_MainUI.m_OutGood.SetActive(true);
            m_MainUI.SetGoods(m_MainUI.m_OutGood, false, 0, 0, 0, m_Template.goodsItem, 0, 0, 0, string.Empty);
        }

        // Checked last so it takes priority: template id 0 hides the original object, activate
        // button, condition text and goods even if the branch above showed them.
        if (m_Template.id == 0)
        {
            m_MainUI.m_Dress.transform.parent.Find("original").gameObject.SetActive(false);
            m_MainUI.m_Activate.SetActive(false);
            m_MainUI.m_Condition.text = string.Empty;
            m_MainUI.m_OutGood.SetActive(false);
        }

    }

    public override void SetContentImpl(object content)
    {

        // The lines below need both the opened BabyMainUI and ChildShapeTemplateItem content; if
        // either is null they throw.
        m_MainUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_MAIN) as BabyMainUI;
		m_Template = content as ChildShapeTemplateItem;
        m_Icon.IconID = m_Template.iconId;
        m_laber.text = string.Empty;
        // These panels belong to the main UI and are shared by every entry, so each bind resets
        // them before SetLockAndDress.
        m_MainUI.m_OutGood.SetActive(false);
        m_MainUI.m_Condition.text = string.Empty;
        m_MainUI.m_Activate.SetActive(false);
        m_MainUI.m_Dress.SetActive(false);
        m_MainUI.m_Dress.transform.parent.Find("original").gameObject.SetActive(false);
        SetLockAndDress();
    }

    private void SetLockAndDress()
    {
        bool isUnlock = false;
        // Linear scan of the unlocked shape ids; a duplicate id gives the same result.
        for(int i = 0; i < BabyManager.GetInst().Child.shapeIds.Count;i++)
        {
            if (m_Template.id == BabyManager.GetInst().Child.shapeIds[i])
            {
              isUnlock = true;
            }
        }

        // Unlocked hides the lock, shows the dress button and hides 'original'. Locked hides the
        // goods and dress button and shows the lock.
        if (isUnlock)
        {
            m_lock.SetActive(false);

            m_MainUI.m_Dress.SetActive(true);
            m_MainUI.m_Dress.transform.parent.Find("original").gameObject.SetActive(false);
        }
        else
        {
           
            m_MainUI.m_OutGood.SetActive(false);
            m_lock.SetActive(true);
            m_MainUI.m_Dress.SetActive(false);
        }
    }
}
