using System.Collections.Generic;

/// <summary>
/// The role's money and token values by token type, as the role's token attributes set them, and
/// the listeners told of each change.
/// </summary>
public class MoneyManager
{
    private static MoneyManager instance;

    private Dictionary<int, int> moneyValues = new Dictionary<int, int>();

    private event SteinTypeValueDele moneyValueChangeEvt;

    public static MoneyManager getInstance()
    {
        if (instance == null)
            instance = new MoneyManager();
        return instance;
    }

    /// <summary>
    /// Sets the value held of one token type and tells the listeners.
    /// </summary>
    public void UpdateMoney(int type, int value)
    {
        moneyValues[type] = value;
        if (moneyValueChangeEvt != null)
            moneyValueChangeEvt(type, value);
    }

    /// <summary>
    /// The value held of one token type; 0 before the server has set it.
    /// </summary>
    public int GetMoneyValueByType(int type)
    {
        int value;
        moneyValues.TryGetValue(type, out value);
        return value;
    }

    public int GetMoneyValueByType(ProtoCommon.MoneyType type)
    {
        return GetMoneyValueByType((int)type);
    }

    public void AddMoneyValueChangeEvent(SteinTypeValueDele handle)
    {
        moneyValueChangeEvt += handle;
    }

    public void RemoveMoneyValueChangeEvent(SteinTypeValueDele handle)
    {
        moneyValueChangeEvt -= handle;
    }
}
