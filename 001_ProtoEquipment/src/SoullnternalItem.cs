/*
 * Shows one elixir slot from a ShapeShiftingElixirItem. On press it builds a SoulInter describing
 * the elixir and opens the internal-soul window with it. The description joins the detail, each
 * attribute name with its value, the effect lines, and the suit effect lines when SoulManager
 * knows the elixir's suit and that suit has effects, all with NGUI color tags. Content that is not
 * an elixir item leaves the slot as it was.
 */
using UnityEngine;

/// <summary>
/// 精魄药剂
/// </summary>
public class SoullnternalItem : ASUIItemBase
{
    GameObject mBg;
    UISprite mQuality;
    UIIcon mIcon;
    ProtoShapeShifting.ShapeShiftingElixirItem mitem;
    UILabel mName;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Bg":
                mBg = widget.widgetGo;
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        var item = content as ProtoShapeShifting.ShapeShiftingElixirItem;
        if (item != null)
        {
            mitem = item;
            mIcon.IconID = mitem.iconId;
            // The text is built at press time from mitem as it is then, so it reflects the latest
            // content set on this slot.
            UIEventListener.Get(mBg).onPress = delegate (GameObject o, bool isPress)
            {
                var temp = new SoulInter();
                temp.iconid = this.mitem.iconId;
                temp.level = this.mitem.level;
                temp.quality = this.mitem.quality;
                temp.name = this.mitem.elixirName;
                string dec = "";
                dec += mitem.detail + "\n\n[CDC192]" + ManualLangCommon.GetString(95237) + "[ffffff]";
                for (int i = 0; i < mitem.upgradeItem.attrItem.Count; i++)
                {
                    var attt = mitem.upgradeItem.attrItem[i];
                    // Produces one indented line per attribute: the display name from
                    // PropertyDefine, then the value, then a newline.
                    dec += "      [ffffff]" + XBActorCommon.PropertyDefine.GetAttName(attt.attriType) + "        [49DD2D]" + attt.attriValue + "\n";
                }
                dec += "[ffffff]";
                if(mitem.upgradeItem.effectList.Count>0)
                {
                    // Effect lines are joined with indentation but no newline between them. One
                    // newline follows the whole group.
                    for (int i = 0; i < mitem.upgradeItem.effectList.Count; i++)
                    {
                        dec += "      " + mitem.upgradeItem.effectList[i];
                    }
                    dec += "\n";
                }
                dec += "\n";
                // The suit id comes from exlidiclook without a key check. The suit itself is used
                // only when suitdiclook contains it and it lists effects.
                int suitId = SoulManager.GetInstance().exlidiclook[mitem.elixirId].suitId;
                if (SoulManager.GetInstance().suitdiclook.ContainsKey(suitId)
                    && SoulManager.GetInstance().suitdiclook[suitId].effectList.Count > 0)
                {
                    dec += "[CDC192]" + ManualLangCommon.GetString(333) + "\n[ffffff]";
                    foreach (var s in SoulManager.GetInstance().suitdiclook[suitId].effectList)
                    {
                        dec += "      " + s + "\n";
                    }
                }
                temp.dec = dec;
                temp.type = 0;
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_INTERNAL, temp);
            };
            mName.text = CommonTools.GetColorByQuality(mitem.quality) + mitem.elixirName;
            CommonTools.SetElixirQuality(mQuality, mitem.quality);
        }
    }
}
