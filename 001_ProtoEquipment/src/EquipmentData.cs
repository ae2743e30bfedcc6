using System.Collections.Generic;
using ProtoCommon;
using ProtoGoodsCommon;

/// <summary>
/// An equipment piece's data: the template fields plus what its equipment message carries
/// (strengthening, polish attributes, precision stars, gems, blessing luck), kept up to date by
/// the equipment process answers.
/// </summary>
public class EquipmentData : ItemDataBase
{
    /// <summary>
    /// The role the piece belongs to, when it is another role's piece.
    /// </summary>
    public int PlayerID;

    public int career;
    public int score;
    public int baseScore;
    public int suitId;
    public int curStrengthLevel;
    public int maxStarLevel;
    public int precisionLevel;
    public float precisionRate;
    public int starEffectID;
    public int canpolish;
    public int gemType;
    public int gemHoleNum;
    public int curLuck;
    public bool canPresicion;
    public bool canBless;
    public bool isSuperGod;
    public bool isFly;

    /// <summary>
    /// The blessing's percentage.
    /// </summary>
    public int CurBlessPer;

    public bool hasBasicProperty
    {
        get { return propertyDic.Count > 0; }
    }

    /// <summary>
    /// Whether the piece has polished (extra) attributes.
    /// </summary>
    public bool hasAdditionProperty
    {
        get { return attList.Count > 0; }
    }

    /// <summary>
    /// Whether gems are inlaid in the piece.
    /// </summary>
    public bool hasGlyphProperty
    {
        get { return gemList.Count > 0; }
    }

    /// <summary>
    /// Base attribute values by attribute type.
    /// </summary>
    public Dictionary<int, int> propertyDic = new Dictionary<int, int>();

    /// <summary>
    /// Strengthening attribute values by attribute type.
    /// </summary>
    public Dictionary<int, int> strengthPropertyDic = new Dictionary<int, int>();

    /// <summary>
    /// The polished (extra) attributes.
    /// </summary>
    public List<AttributeWithStarItem> attList = new List<AttributeWithStarItem>();

    public List<GoodsEquipmentGemItem> gemList = new List<GoodsEquipmentGemItem>();

    /// <summary>
    /// The goods that a blessing uses.
    /// </summary>
    public List<GoodsLiteItem> blessGood = new List<GoodsLiteItem>();

    public List<GodStrengthProperty> godstrengthPropertyList = new List<GodStrengthProperty>();

    /// <summary>
    /// Tokens and goods that the next strengthening uses (type and number).
    /// </summary>
    public List<TokenTypeValueItem> strengthenTokens = new List<TokenTypeValueItem>();
    public List<TokenTypeValueItem> strengthenGoods = new List<TokenTypeValueItem>();

    public EquipmentData()
    {
        type = GoodsDataType.Equipment;
    }

    public override void Init(GoodsBaseItem item)
    {
        base.Init(item);
        GoodsEquipmentItem equip = item != null ? item.equipmentItem : null;
        if (equip == null)
            return;
        career = equip.career;
        score = equip.battleScore;
        baseScore = equip.baseBattleScore;
        suitId = equip.suitId;
        curStrengthLevel = equip.strengthenLevel;
        maxStarLevel = equip.maxStarLevel;
        precisionLevel = equip.starLevel;
        precisionRate = equip.starAddRate;
        starEffectID = equip.starEffectId;
        canpolish = equip.polishNum;
        gemType = equip.gemType;
        gemHoleNum = equip.holeNum;
        curLuck = equip.luck;
        canPresicion = equip.openStar;
        canBless = equip.openLuck;
        isSuperGod = equip.superGod;
        isFly = equip.upgrade;
        SetDic(propertyDic, equip.attrItems);
        SetDic(strengthPropertyDic, equip.strengthenAttrItems);
        attList = new List<AttributeWithStarItem>(equip.extraAttrItem);
        gemList = new List<GoodsEquipmentGemItem>(equip.gemItems);
        blessGood = new List<GoodsLiteItem>(equip.luckConsumes);
        godstrengthPropertyList.Clear();
        foreach (var god in equip.godAttrItems)
        {
            if (god.godAttrItem != null)
                godstrengthPropertyList.Add(new GodStrengthProperty { quality = god.quality, type = god.godAttrItem.attriType, value = god.godAttrItem.attriValue });
        }
    }

    private static void SetDic(Dictionary<int, int> dic, List<AttriTypeValueItem> items)
    {
        dic.Clear();
        if (items == null)
            return;
        foreach (var item in items)
            dic[item.attriType] = item.attriValue;
    }

    public int GetPropertyValue(int attriType)
    {
        int value;
        propertyDic.TryGetValue(attriType, out value);
        return value;
    }

    public int GetStrengthPropertyValue(int attriType)
    {
        int value;
        strengthPropertyDic.TryGetValue(attriType, out value);
        return value;
    }

    /// <summary>
    /// A strengthening answer: the new level and attributes.
    /// </summary>
    public void UpdateStrengthInfo(int newLevel, List<AttriTypeValueItem> newAttrItems, TokenAndGoodsNumItem consume)
    {
        curStrengthLevel = newLevel;
        SetDic(strengthPropertyDic, newAttrItems);
        InvokeDataChange(ItemCellUpdateType.Name);
    }

    /// <summary>
    /// A polish answer: the new extra attributes.
    /// </summary>
    public void UpdateAddPropertyInfo(List<AttributeWithStarItem> items)
    {
        SetAdditionProperty(items);
        InvokeDataChange(ItemCellUpdateType.Data);
    }

    public void SetAdditionProperty(List<AttributeWithStarItem> items)
    {
        attList = items != null ? new List<AttributeWithStarItem>(items) : new List<AttributeWithStarItem>();
    }

    /// <summary>
    /// A precision (star) answer: the new star level, rate and score.
    /// </summary>
    public void UpdatePrecisionInfo(int newLevel, float newRate, int newBattleScore)
    {
        precisionLevel = newLevel;
        precisionRate = newRate;
        score = newBattleScore;
        InvokeDataChange(ItemCellUpdateType.Precision);
    }

    /// <summary>
    /// Puts a gem in its hole, replacing the gem that was there.
    /// </summary>
    public void AddGemToGemList(GoodsEquipmentGemItem gem)
    {
        gemList.RemoveAll(o => o.holeIndex == gem.holeIndex);
        gemList.Add(gem);
        InvokeDataChange(ItemCellUpdateType.Inlay);
    }

    public void DeleteGemFromList(int holeIndex)
    {
        gemList.RemoveAll(o => o.holeIndex == holeIndex);
        InvokeDataChange(ItemCellUpdateType.Inlay);
    }
}
