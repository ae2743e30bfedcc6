/*
 * Decides whether the gold body feature should show its red point, and pushes the result to
 * RedPointSystem under id 42 whenever role data that could change it moves. A lazily created
 * single instance subscribes to goods and token changes, token attribute changes and level
 * changes, and every one of these paths ends in OnGoodsAndTockenUpdateInvoke. That method combines
 * two checks. The first is whether any body slot in the shared panel message msg can be unlocked
 * or upgraded with the current level, tokens and goods. The second is whether the bag holds a
 * better equipment piece for a worn slot. msg must be assigned before any of these events fire,
 * because getRedPoint reads it directly.
 */
using System.Collections.Generic;
using ProtoCommon;
using ProtoGoldBody;
using ProtoGoods;
using ProtoGoodsCommon;

/// <summary>
/// 金身红点检测
/// </summary>
public class GoldBodyRedPointSystem
{
    /// <summary>
    /// Created on the first GetInstance call and only assigned there while null, so the event
    /// subscriptions are made exactly once.
    /// </summary>
    private static GoldBodyRedPointSystem mInstance;
    /// <summary>
    /// Latest panel response, written from outside this class and read by getRedPoint and
    /// GetEquPosOpen; its equPoses list drives every slot check.
    /// </summary>
    public C1050_GoldBodyPanelRespMessage msg;

    public GoldBodyRedPointSystem()
    {
    }

    public static GoldBodyRedPointSystem GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new GoldBodyRedPointSystem();
            // The subscriptions hold the instance, and none are removed in this class, so it keeps
            // receiving updates for as long as RoleCharacter's events live.
            RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += new SteinSimpleDele(mInstance.OnGoodsAndTockenUpdateInvoke);
            RoleCharacter.GetInstance().ActorModel.tokenAttChangeEvt += new SteinTypeValueDele(mInstance.TokenAttChangeEvt);
            // 添加对等级改变的事件监听
            RoleCharacter.GetInstance().ActorModel.OnLevelChange += new SteinIntDele(mInstance.HandleOnLevelChange);
        }
        return mInstance;
    }


    /// <summary>
    /// A level change can satisfy a slot's roleLevel unlock requirement, so it triggers the full
    /// recheck; the new level value itself is not used.
    /// </summary>
    private void HandleOnLevelChange(int curValue)
    {
        OnGoodsAndTockenUpdateInvoke();
    }

    //金币改变回调
    public void TokenAttChangeEvt(int type, int value)
    {
        // Only token attribute type 25 leads to a recheck; other types are ignored.
        if (type == 25)
        {
            OnGoodsAndTockenUpdateInvoke();
        }
    }

    /// <summary>
    /// 金身红点更新执行
    /// </summary>
    public void OnGoodsAndTockenUpdateInvoke()
    {
        bool status = false;
        //先判断左侧列表
        if (getRedPoint())
        {
            status = true;
        }

        //再判断身体部位
        List<EquipmentCell> EquList = RoleCharacter.GetInstance().RolePlayer.goldBodyManager.GetAllOutfit();
        foreach (EquipmentCell e in EquList)
        {
            // Cells with no outfitData are skipped here, so IsHaveEqu is reached only for worn
            // slots, and only its higher-score branch can match from this caller.
            if (e.outfitData == null)
            {
                continue;
            }
            if (IsHaveEqu(e))
            {
                status = true; 
                // One better piece is enough to raise the point, so the scan stops at the first
                // match.
                break;
            }
        }

        // The flag is pushed every time, true or false, so a point set earlier is cleared once
        // nothing qualifies.
        if (status) 
        {
            RedPointSystem.GetInstance().OnRedPointNomrmalChange(42, true, null);
        }
        else 
        {
            RedPointSystem.GetInstance().OnRedPointNomrmalChange(42, false, null);
        }
    }

    /// <summary>
    /// 装备逻辑
    /// </summary>
    /// <returns></returns>
    public bool IsHaveEqu(EquipmentCell Eitem, int pos = 0)
    {
        ItemManager mitemManager = RoleCharacter.GetInstance().RolePlayer.itemManager;

        //装备列表
        List<ItemCell> Elist = mitemManager.GetItemListByGoodsType(GoodsDataType.Equipment);
        foreach (ItemCell Ecell in Elist)
        {
            EquipmentData Edata = Ecell.data as EquipmentData;

            // An empty slot matches any bag piece of the player's career whose secondType equals
            // pos. A worn slot matches a piece with the same secondType and career and a strictly
            // higher baseScore: worn 100 against bag 120 matches, but bag 100 does not.
            if (Eitem.outfitData == null
                && RoleCharacter.GetInstance().PlayerModel.Career == Edata.career
                && Ecell.data.secondType == pos)
            {
                return true;
            }
            else if (Eitem.outfitData != null
                && Ecell.data.secondType == Eitem.data.secondType
                && RoleCharacter.GetInstance().PlayerModel.Career == Edata.career
                && Edata.baseScore > Eitem.outfitData.baseScore)
            {
                return true;
            }

        }
        return false;
    }

    /// <summary>
    /// 返回身体部位是否出红点，并决定显示解锁/升级
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public bool getItemIsShowRedPoint(GoldBodyEquPosItem item)
    {

        bool isTrueBool = true;

        // A full slot never shows a point, whatever the player owns.
        if (item.full)
        {
            return false;
        }
        if (item.open)
        {
            isTrueBool = true;
            //开启的需要判断升级条件
            if (item.openedInfo.consume.tokens.Count > 0)
            {
                foreach (TokenTypeValueItem t1 in item.openedInfo.consume.tokens)
                {
                    // Every token cost must be covered; needing 500 of a type while holding 300
                    // returns false at once.
                    if (t1.num > RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(t1.type))
                    {
                        isTrueBool = false;
                        return isTrueBool;
                    }
                }
            }

            if (item.openedInfo.consume.goodses.Count > 0)
            {
                foreach (GoodsBaseNumItem g1 in item.openedInfo.consume.goodses)
                {
                    // Goods are counted by goodsId, and any single shortfall rejects the slot.
                    if (g1.num > RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(g1.item.commonItem.goodsId, false, false))
                    {
                        isTrueBool = false;
                        return isTrueBool;
                    }
                }
            }

            // isTrueBool only turns false right before a return, so reaching this point means all
            // upgrade costs are met.
            if (isTrueBool)
            {
                return isTrueBool;
            }

        }
        else
        {
            isTrueBool = true;
            //未开启，需要判断开启条件
            //x等级
            if (item.notOpenInfo.roleLevel > RoleCharacter.GetInstance().RolePlayer.Level)
            {
                isTrueBool = false;
                return isTrueBool;
            }
            //y部位开启
            if (item.notOpenInfo.relyPos != -1 && GetEquPosOpen(item.notOpenInfo.relyPos) == false)
            {
                isTrueBool = false;
                return isTrueBool;
            }

            // Unlock costs are checked the same way as upgrade costs, against notOpenInfo instead
            // of openedInfo.
            if (item.notOpenInfo.consume.tokens.Count > 0)
            {
                foreach (TokenTypeValueItem t2 in item.notOpenInfo.consume.tokens)
                {
                    if (t2.num > RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(t2.type))
                    {
                        isTrueBool = false;
                        return isTrueBool;
                    }
                }
            }

            if (item.notOpenInfo.consume.goodses.Count > 0)
            {
                foreach (GoodsBaseNumItem g2 in item.notOpenInfo.consume.goodses)
                {
                    if (g2.num > RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(g2.item.commonItem.goodsId, false, false))
                    {
                        isTrueBool = false;
                        return isTrueBool;
                    }
                }
            }
            if (isTrueBool)
            {
                return isTrueBool;
            }
        }

        return false;
    }

    /// <summary>
    ///  返回最终红点系数
    /// </summary>
    /// <returns></returns>
    public bool getRedPoint()
    {

        // Returns true on the first slot that qualifies; an empty equPoses gives false.
        foreach (GoldBodyEquPosItem item in msg.equPoses)
        {
            if (getItemIsShowRedPoint(item))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检测该部位是否开启
    /// </summary>
    /// <param name="pos"></param>
    /// <returns></returns>
    public bool GetEquPosOpen(int pos)
    {

        // The first entry with a matching pos decides; no match returns false.
        for (int i = 0; i < msg.equPoses.Count; i++)
        {
            if (msg.equPoses[i].pos == pos)
            {
                return msg.equPoses[i].open;
            }
        }
        return false;
    }

    public void OnPointRefresh()
    {
    }
}
