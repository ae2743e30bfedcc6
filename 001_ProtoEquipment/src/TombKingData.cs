/// <summary>
/// Process-wide singleton holding event phase codes and shared 1v1 state. mTarget1V1ID is written
/// by the matchup screen, read when the fight HUD opens and reset to 0 in that HUD's OnStop.
/// </summary>
public class TombKingData
{
    public const int CLOSE = -2;   //表示活动关闭
    public const int END = -1;  //表示活动结束
    public const int COMINGSOON = 0;    //表示活动还没开始
    public const int PRE = 1;           //表示海选阶段
    public const int FINAL_4 = 2;       //表示前4强
    public const int FINAL_2 = 3;       //表示决赛阶段
    public const int FINAL = 4;         //表示延时决赛阶段


    private static TombKingData mInstance;

    public int mCurPhaseID;

    public int mMatchTime;          //一场比赛需要的总时长（包括结算）
    public int mTarget1V1ID=0;          //1v1比赛对手ID

    public int mPunishScore;            //1v1，单方退出的惩罚

    public static TombKingData GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new TombKingData();
        }
        return mInstance;
    }
}
