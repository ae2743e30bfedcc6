/// <summary>
/// Holds one currency's type, sprite name, amount and pay count. Init reads two 32-bit ints from a
/// CustomBufMessage in a fixed order: first the amount, then the pay times. IsEnough then compares
/// the amount against a required value.
/// </summary>
public class GameRoleMoney
{
    //钱币信息
    public int moneyType;
	public int money;
	public int iconId;
    public string spriteName;

    /// <summary>
    /// 钱币可以支付的次数
    /// </summary>
    public int payTimes;

    public GameRoleMoney(int type, string spriteName)
	{
	    this.moneyType = type;
	    this.spriteName = spriteName;
	}

    public void Init(MessageBase message) 
    {
        /*
        32位钱币数量
        32位钱币可以支付的次数
        */

        money = ((CustomBufMessage)message).readInt();
        payTimes = ((CustomBufMessage)message).readInt();
    }

    public bool IsEnough(int need)
    {
        return money >= need;
    }

}
