/// <summary>
/// Holds the client's latest marriage wish data and drives red point 20 from it. RefresRedPoint
/// stores a whole C1336 notification, and RefresOnSetcur patches its current count and item cost
/// from a C1236 response. Both then re-run the red point check, which also runs on each goods or
/// token change because the lazily created singleton subscribes to that event. PPreCurRingID
/// carries the ring id that the ring selection screen received over to the ring rows. The fields
/// behind CurFuckTimes, MaxFuckTimes and LiteItem are separate from the copies inside pmsg, and
/// only pmsg is read by the check.
/// </summary>
public class MarriageManager
{
    private ProtoMarry.C1336_MarryFuckDataNotifyMessage pmsg;

    private static MarriageManager s_MarriageManager;
    /// <summary>
    /// 当前的愿望值
    /// </summary>
    private int curFuckTimes;
    /// <summary>
    /// 总的愿望值
    /// </summary>
    private int maxFuckTimes;
    /// <summary>
    /// 物品
    /// </summary>
    private ProtoGoodsCommon.TokenAndGoodsLiteItem liteItem;

    /// <summary>
    /// 伴侣信任度
    /// </summary>
    public int marriagelver = 0;
    public MarriageManager()
    {

    }
    /// <summary>
    /// The handler is subscribed only when the instance is first created, so it is registered once
    /// however often this is called.
    /// </summary>
    public static MarriageManager GetInst()
    {
        if (s_MarriageManager == null)
        {
            s_MarriageManager = new MarriageManager();
            RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += s_MarriageManager.OnGoodsAndTockenUpdateInvoke;
        }
        return s_MarriageManager;
    }
    /// <summary>
    /// 当前的愿望值
    /// </summary>
    public int CurFuckTimes {
        get { return curFuckTimes; }
        set { this.curFuckTimes = value; }
    }
    /// <summary>
    /// 总的愿望值
    /// </summary>
    public int MaxFuckTimes {
        get { return maxFuckTimes; }
        set { this.maxFuckTimes = value; }
    }
    /// <summary>
    /// 物品
    /// </summary>
    public ProtoGoodsCommon.TokenAndGoodsLiteItem LiteItem {
        get { return liteItem; }
        set { this.liteItem = value; }
    }

    public ProtoMarry.C1336_MarryFuckDataNotifyMessage Pmsg {
        get { return pmsg; }
        set { this.pmsg = value; }
    }

    private int m_pPreCurRingID = -1;
    public int PPreCurRingID
    {
        get { return m_pPreCurRingID; }
        set { m_pPreCurRingID = value; }
    }
    /// <summary>
    /// 婚姻 红点检测
    /// </summary>
    public void OnGoodsAndTockenUpdateInvoke()
    {
        // Lights red point 20 only when the data, the cost and the marriage info all exist and
        // fewer than max uses are spent. The player must also hold strictly more than the first
        // goods or the first token requirement. For example, a cost of 2 with 3 held lights it,
        // while 2 held clears it.
        if (pmsg != null && pmsg.liteItem != null &&
             !string.IsNullOrEmpty(RoleCharacter.GetInstance().RolePlayer.MarriageInfo) &&
             pmsg.curFuckTimes < pmsg.maxFuckTimes)
        {
            if (pmsg.liteItem.goodses.Count != 0 && pmsg.liteItem.goodses[0].number < RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(pmsg.liteItem.goodses[0].goodsId, false, false))
            {
                RedPointSystem.GetInstance().OnRedPointNomrmalChange(20, true);
                return;
            }

            if (pmsg.liteItem.tokens.Count != 0 && pmsg.liteItem.tokens[0].num < RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(pmsg.liteItem.tokens[0].type))
            {
                RedPointSystem.GetInstance().OnRedPointNomrmalChange(20, true);
                return;
            }

        }
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(20, false);
    }

    /// <summary>
    /// 更新当前的愿望值
    /// </summary>
    public event SteinSimpleDele OnRefresOnSetcurInvoke;

    /// <summary>
    /// 当前的愿望值
    /// </summary>
    /// <param name="notify">Notify.</param>
    public void RefresOnSetcur(ProtoMarry.C1236_MarryFuckRespMessage notify)
    {
        // RefresRedPoint must have stored pmsg first, because pmsg is dereferenced here without a
        // null check.
        pmsg.curFuckTimes = notify.newTimes;
        pmsg.liteItem = notify.liteItem;
        OnGoodsAndTockenUpdateInvoke();
    }
    /// <summary>
    /// 红点刷新
    /// </summary>
    public event SteinSimpleDele OnRefresRedPointInvoke;

    /// <summary>
    /// 红点刷新
    /// </summary>
    /// <param name="notify">Notify.</param>
    public void RefresRedPoint(ProtoMarry.C1336_MarryFuckDataNotifyMessage notify)
    {
        pmsg = notify;
        OnGoodsAndTockenUpdateInvoke();
    }
}
