/// <summary>
/// Plain data record of two int counts and an instance id string, with no behaviour.
/// </summary>
public class RiseSatrConsumeInfo
{
    public int mConsumeNum;
    public int mConsumeStar;
    public string mIceceptInstanceId;
}
