/// <summary>
/// State of a goal's reward, as the market goal rows carry it in rewardState: not reached,
/// reached and waiting to be taken, taken.
/// </summary>
public enum RewardState
{
    NOREACH = 0,
    REACHABLE = 1,
    RECEIVED = 2,
}
