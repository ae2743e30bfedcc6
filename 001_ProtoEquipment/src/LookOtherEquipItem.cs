/*
 * Displays one slot of another player's equipment grid. The widget binder hands over named child
 * widgets, then SetContentImpl receives an EquipmentCell. UpdateData either blanks the slot and
 * shows its position name, or shows the icon, quality frame, goods effect, star light, precision
 * label and strengthen label. A click is passed on as item event 0 to whoever listens on the
 * containing grid.
 */
using UnityEngine;

using ProtoGoodsCommon;
using ProtoEquipment;
using Albenor;

public class LookOtherEquipItem : ASUIItemBase
{

    //装备icon
    private UISprite qualityFrame;
    private UIIcon icon;
    private GameObject effObj;
    private GameObject light;
    //装备名
    private UILabel equipNameLbl;
    //装备进阶等级
    private UILabel strength;
    private UIButton clickBtn;
    private UILabel precisionLbl;
    ParticleEffectProxy mLightEffect;
    public EquipmentCell goodsData;

    /// <summary>
    /// Called once per named child widget, and each case keeps a reference by GameObject name. A
    /// prefab child with another name leaves its field unassigned.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "QUALITY":
                qualityFrame = (widget as SUISpriteWidget).sprite;
                break;
            case "ICON":
                icon = (widget as SUISpriteWidget).sprite.GetComponent<UIIcon>();
                break;
            case "EFFECT":
                effObj = widget.widgetGo; break;
            case "NAME":
                equipNameLbl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LIGHT":
                light = widget.widgetGo;
                break;
            case "CLICK":
                clickBtn = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "COUNT":
                precisionLbl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "STRENGTH":
                strength = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    /// <summary>
    /// A null content keeps whatever the slot showed before. Content that is not an EquipmentCell
    /// becomes null, and UpdateData ignores it.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        goodsData = content as EquipmentCell;
        UpdateData(goodsData);
    }

    private void UpdateData(EquipmentCell goodsData)
    {
        if (goodsData == null)
        {
            return;
        }
        // A slot is empty when it has no goods data or a zero count. The name label then shows the
        // position name for the cell index instead of an item name.
        if (goodsData.data == null || goodsData.count == 0)
        {
            ClearIcon();
            equipNameLbl.text = CommonTools.GetPosName(goodsData.index);
            return;
        }
        NGUITools.SetActive(icon.gameObject, true);
        NGUITools.SetActive(qualityFrame.gameObject, true);
        icon.IconID = goodsData.data.imageId;
        CommonTools.SetQuality(qualityFrame, goodsData.data.qualityType);
        equipNameLbl.text = string.Empty;

        EquipmentData equipData = goodsData.data as EquipmentData;
        // Goods data that is not EquipmentData gets light id 0, which hides the light object.
        int lightID = equipData != null ? equipData.starEffectID : 0;
        if (lightID <= 0)
        {
            light.SetActive(false);
        }
        else
        {
            light.SetActive(true);
            PlayLightEffect(lightID.ToString());
        }
        CommonTools.SetGoodsEffect(effObj, goodsData.data.effectId);
        if (equipData == null || equipData.precisionLevel <= 0)
        {
            precisionLbl.gameObject.SetActive(false);
        }
        else
        {
            precisionLbl.gameObject.SetActive(true);
            // NGUI color markup, so a precision level of 3 is drawn as a green 3.
            precisionLbl.text = "[00ff00]" + equipData.precisionLevel;
        }
        // A strengthen level of 5 displays as a green "+5". Zero, a negative level or
        // non-equipment data clears the label.
        if (equipData == null || equipData.curStrengthLevel <= 0)
            strength.text = string.Empty;
        else
            strength.text = "[00ff00]+" + equipData.curStrengthLevel;
    }

    public void SetContentRate(int number)
    {

    }
    /// <summary>
    /// Hides every per-item visual so a reused slot shows nothing from its previous item. The name
    /// label is left for the caller to set.
    /// </summary>
    private void ClearIcon()
    {
        NGUITools.SetActive(icon.gameObject, false);
        NGUITools.SetActive(qualityFrame.gameObject, false);
        NGUITools.SetActive(effObj, false);
        precisionLbl.gameObject.SetActive(false);
        light.SetActive(false);
        strength.text = string.Empty;
    }

    //客户端灯塔
    public void HideLight()
    {
        light.SetActive(false);
    }

    /// <summary>
    /// The particle proxy is created on the light object on first use and reused afterwards, so
    /// repeated refreshes replay on the same proxy.
    /// </summary>
    public void PlayLightEffect(string effectID)
    {
        if (null == mLightEffect)
            mLightEffect = new ParticleEffectProxy(light);

        mLightEffect.SetScale(1);
        mLightEffect.SetAttachToPanel(true);
        mLightEffect.Play(effectID, false);
    }


    /// <summary>
    /// Raises item event 0 on the containing grid; the role screen subscribes OnClickGrid to that
    /// grid's OnItemEvent.
    /// </summary>
    public void OnGridClick()
    {
        InvokeItemEvent(0);
    }
}
