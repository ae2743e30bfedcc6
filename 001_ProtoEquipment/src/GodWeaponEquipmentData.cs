using System.Collections.Generic;
using ProtoGodWeapon;
using ProtoGoodsCommon;

/// <summary>
/// The god weapon's data, kept as an equipment piece: its shape, attributes, skill, stage and
/// blessing, as the god weapon notices set them.
/// </summary>
public class GodWeaponEquipmentData : EquipmentData
{
    public int GodWeaponID;
    public GodWeaponShapeItem ShapeItem;
    public List<GodWeaponAttrItem> GodWeaponAttr;
    public GodWeaponSkillItem GodWeaponSkill;
    public int StageLevel;

    public string LuckInfo;

    public GodWeaponEquipmentData()
    {
        type = GoodsDataType.GodWeapon;
    }

    /// <summary>
    /// The god weapon's own value of an attribute type; 0 when it has none.
    /// </summary>
    public int GetGodWeaponPropetyValue(int attriType)
    {
        if (GodWeaponAttr != null)
        {
            foreach (var attr in GodWeaponAttr)
            {
                if (attr.attrType == attriType)
                    return attr.attrValue;
            }
        }
        return 0;
    }

    /// <summary>
    /// A blessing answer: the new luck, score, the goods the next blessing uses and the percentage.
    /// </summary>
    public void UpdateBlessInfo(int newLuck, int newBattleScore, List<GoodsLiteItem> newConsumes, int prec)
    {
        curLuck = newLuck;
        score = newBattleScore;
        blessGood = new List<GoodsLiteItem>(newConsumes);
        CurBlessPer = prec;
        InvokeDataChange(ItemCellUpdateType.Bless);
    }
}
