/*
 * A singleton that stores the latest guild boss state message and then raises OnUpDateWorShipBoss,
 * so subscribers read the new state through BossChangeStateNotifyMessage.
 */
using ProtoWorship;

public class WorshipManger
{
    private static WorshipManger worship = null;
    private C1591_GuildBossChangeStateNotifyMessage bossChangeStateNotifyMessage ;

    public WorshipManger()
	{
	}

    public static WorshipManger GetInst()
    {
        if (worship == null)
            worship = new WorshipManger();

        return worship;
    }

    public C1591_GuildBossChangeStateNotifyMessage BossChangeStateNotifyMessage
    {
        get {return bossChangeStateNotifyMessage; }
    }

    public event SteinSimpleDele OnUpDateWorShipBoss;


    public void RefreshUpDateWorShipBoss(C1591_GuildBossChangeStateNotifyMessage pMsg)
    {
        // Stored before the event fires so that handlers see the new message.
        bossChangeStateNotifyMessage = pMsg; 
        if (OnUpDateWorShipBoss != null)
            OnUpDateWorShipBoss();

    }

}
