/// <summary>
/// ChargeRequestCodeItem.productType, as the recharge screens branch on it (OperatingRechargeGiftUI):
/// 0 is a diamond recharge sent as 2802, 1 and 2 are packages prepared as 2805, 3 is paid inside the
/// market as 2905.
/// </summary>
public enum ChargeProductType
{
    Get = 0,
    Drug = 1,
    Token = 2,
    TokenByGoods = 3,
}
