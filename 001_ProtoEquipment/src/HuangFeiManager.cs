/// <summary>
/// Lazily created singleton that holds the latest queen messages for sharing. HuangFeiModule writes
/// Queen from the notify and QeenT and QeenS from the 942 and 943 replies. HuangFeiMain writes
/// QueenC and Count in OnStart, and both it and HuangItem read the values back. The properties are
/// plain get and set with no checks.
/// </summary>
public class HuangFeiManager 
{

    static HuangFeiManager fellowManager;
    ProtoQueen.C0942_QueenFeelRespMessage m_QeenT;
    ProtoQueen.C0943_QueenGiftRespMessage m_QeenS;
    ProtoQueen.C0940_QueenDataNotifyMessage m_Queen;
    ProtoQueen.C0941_QueenDataRespMessage m_QueenC;
    ProtoQueen.QueenBaseDataItem m_Base;
    int count;

    /// <summary>
    /// The first call creates the instance, and there is no locking.
    /// </summary>
    public static HuangFeiManager GetInst()
    {
        if (fellowManager == null)
        {
            fellowManager = new HuangFeiManager();
        }

        return fellowManager;
    }

    public HuangFeiManager()
    {

    }

    public ProtoQueen.C0942_QueenFeelRespMessage QeenT
    {
        get { return m_QeenT; }
        set { m_QeenT = value; }
    }
    public ProtoQueen.C0943_QueenGiftRespMessage QeenS
    {
        get { return m_QeenS; }
        set { m_QeenS = value; }
    }

    public ProtoQueen.C0940_QueenDataNotifyMessage Queen
    {
        get { return m_Queen; }
        set { m_Queen = value; }
    }
    public ProtoQueen.C0941_QueenDataRespMessage QueenC
    {
        get { return m_QueenC; }
        set { m_QueenC = value; }
    }
    public ProtoQueen.QueenBaseDataItem Base
    {
        get { return m_Base; }
        set { m_Base = value; }
    }
    public int Count
    {
        get { return count; }
        set { count = value; }
    }


}
