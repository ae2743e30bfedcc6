/*
 * Gatherable object actor. It adds table-driven fields describing the item and decides, by sprite
 * type, whether the object may be selected, asking the life-skill manager for some types.
 */
using ProtoCommon;
using System.Collections.Generic;
using UnityEngine;

public class XBGather : XBActor
{
    private bool canBenSelected;

    public XBGather(string id)
        : base(XBActorType.Gather,id)
    {
        canBenSelected = false;
    }

    //静态属性
    public int spriteType = 0;                      //采集物类型
    public int specialtyType = 0;                   //特产种族 如果不能采集 则选中时播放gather_cantuse资源
    public int specialLevel = 0;                    //特产等级
    public int needgoodsId = 0;
    public int visibleByQuestId = 0;                //特殊任务显示
    public int bipResId = 0;
    public List<RoleOutwardItem> outwardList;

    //动态属性
    public float progressTime;
    public int vitality = 0;                        //采集活力，剩余采集次数。不作为AOI服务器下发属性，仅做临时玩法调整
    /// <summary>
    /// Chosen by spriteType. ToSchool and Flower ask LifeSkillManager with specialLevel, Shoot is
    /// never selectable, NotSelect uses the stored flag, and other positive types are always
    /// selectable. For spriteType 0 or below the stored flag decides, and the constructor starts it
    /// false. The setter writes only that stored flag, so it has no effect on the other positive
    /// types.
    /// </summary>
    public bool CanBeSelected
    {
        get
        {
            if (spriteType > 0)
            {
                if (spriteType == (int)LifeSkillConditionType.ToSchool || spriteType == (int)LifeSkillConditionType.Flower)
                {
                    return LifeSkillManager.GetInst().IsCanGather(spriteType, specialLevel);
                }
                
                if (spriteType == (int)LifeSkillConditionType.Shoot)
                {
                    //射击场的采集物不能模型选中
                    return false;
                }

                if (spriteType == (int)LifeSkillConditionType.NotSelect)
                {
                    return canBenSelected;
                }

                return true;
            }
            
            return canBenSelected;
        }
        set
        {
            canBenSelected = value;
        }
    }
}
