/*
 * Plain data holders for this feature: catalog entries, owned instances, the grid screen payload
 * and attribute rows, read by BrushManDataManager, BrushLeftItem and AttributeItem.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoCommon;
using ProtoIcecept;
using ProtoGoods;
using ProtoSkill;

#region 符神配置
public class IceceptConfigItem
{
    //开放的最高星级
    private int maxStar;
    //升级需要经验道具
    private int expGoods;
    private string expGoodsName;
    private int expGoodsIconId;//消耗道具图标id
    //升级需要能量道具
    private int energyGoods;
    private string energyGoodsName;
    private int energyGoodsIconId;
}
#endregion

#region 符神列表
public class IceceptGridItem
{
    private int gridId;
    private int openState;
    private string openTips;
}
#endregion

#region 符神图鉴参数
public class IceceptItem
{   

    //符神道具id
    public int iceceptId;
    //符神类型
    public int iceceptType;
    //文字描述
    public string iceceptName;
    //默认星级   
    public int basicStar;
    //icon资源id
    public int iconId;
    //模型id
    public int modelId;
    public int bipId;
    public List<RoleOutwardItem> itemList;//bip装扮项
    //碎片道具图标id
    public int fragmentId;
    //碎片道具文字描述
    public string fragmentName;
    //碎片合成所需数量
    public int composeNum;
    //动作id
    public int goId;
    //图鉴提示说明
    public string tips;
    //身体大小
    public float bodySize;
    //音效
    public int musicId;
    //战斗力
    public int battleScore;
    //技能Id
    public int skillId;
    //技能iconId
    public int skillIconId;
    //技能名字
    public string skillName;
    //品质
    public int quality;
    //特效Id
    public int effectId;
    /// <summary>
    /// Starts as an empty RoleSkillItem rather than null. BrushManDataManager sets it to null when
    /// an item leaves its grid and replaces it when a skill is attached.
    /// </summary>
    public RoleSkillItem SkillItem = new RoleSkillItem();
   
}
#endregion

#region 角色身上的符神参数
/// <summary>
/// An owned instance, found by id in BrushManDataManager. A gridId other than 0 means it is placed
/// in a grid, and BrushManCompare sorts such items first, then by curStar, level and
/// item.iceceptId.
/// </summary>
public class RoleIceceptItem
{
    //符神实例id
    public string id;
    //符神等级
    public int level;
    //当前星级
    public int curStar;
    //当前经验
    public int curExp;
    //上阵状态
    public int gridId;
    //当前等级最大经验，及下一级所需经验
    public int maxExp;
    //是否满星
    public bool starFull;
    //战斗力
    public int curBattleScore;
    //下一星级加层效果描述
    public string nexStarEffDes;
    //当前属性列表
    public List<AttriTypeValueItem> attriList;
    //下一星级属性列表
    public List<AttriTypeValueItem> nextStarAttriList; 
    //符神升星所需等级
    public int upStarNeedlevel;
    //符神升星所需币
    public int upStarConsumeCoins;
    //符神升星所需符神数量
    public int consumeNum;
    //符神升星所需符符神星星级
    public int consumeStar;
    //下一星级技能描述
    public string nextSkillDes;
    //符神描述
    public IceceptItem item;
}
#endregion

#region 芯片镶嵌界面参数
/// <summary>
/// Payload for the grid screen. BrushManDataManager scans IceceptItemList and compares each entry's
/// held fragment count with composeNum for the red point.
/// </summary>
public class IceceptGridData
{
    public  ProtoIcecept.IceceptConfigItem ConfigItem;
    public List<ProtoIcecept.IceceptItem> IceceptItemList;
}
#endregion

/// <summary>
/// One attribute row for AttributeItem. BasicTag rows show only curValue; other rows also show a
/// positive changeValue as a percent.
/// </summary>
public class AttriData
{
    public bool BasicTag;
    public int AttrType;
    public  int curValue;
    public  int changeValue;
}
