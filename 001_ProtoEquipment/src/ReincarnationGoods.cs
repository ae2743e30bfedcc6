using ProtoGoldBody;
using UnityEngine;

/// <summary>
/// One gold body equipment slot on the reincarnation screen. The content is the slot's
/// EquipmentCell; SetContentData adds the server's state of the slot (open, full), which shows the
/// lock and the slot name. A tap hands the cell to module 86 (GoldBodyClickItem), and the screen
/// selects the slot or opens its tip.
/// </summary>
public class ReincarnationGoods : ASUIItemBase
{
    public GameObject mSelect;

    public int pos;

    private UISprite mQuality;

    private UIIcon mIcon;

    private UILabel mName;

    private GameObject mLock;

    private EquipmentCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "QUALITY":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "ICON":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "NAME":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LOCK":
                mLock = widget.widgetGo;
                break;
            case "SELECT":
                mSelect = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mCell = content as EquipmentCell;
        if (mCell == null)
        {
            return;
        }
        pos = mCell.index;
        if (mSelect != null)
        {
            mSelect.SetActive(false);
        }
        // An empty slot shows the name of its position instead of an icon.
        bool filled = mCell.data != null && mCell.count > 0;
        if (mIcon != null)
        {
            NGUITools.SetActive(mIcon.gameObject, filled);
            if (filled)
            {
                mIcon.IconID = mCell.data.imageId;
            }
        }
        if (mQuality != null)
        {
            NGUITools.SetActive(mQuality.gameObject, filled);
            if (filled)
            {
                CommonTools.SetQuality(mQuality, mCell.data.qualityType);
            }
        }
        if (mName != null)
        {
            mName.text = filled ? string.Empty : CommonTools.GetPosName(mCell.index);
        }
    }

    /// <summary>
    /// The slot's state from the gold body panel: a slot that is not open shows the lock.
    /// </summary>
    public void SetContentData(GoldBodyEquPosItem posItem)
    {
        if (posItem == null)
        {
            return;
        }
        pos = posItem.pos;
        if (mLock != null)
        {
            mLock.SetActive(!posItem.open);
        }
    }

    public void OnGridClick()
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineReincarnation.MODULE_ID, ModuleCustomComandType.GoldBodyClickItem, GetData());
    }
}
