using ProtoCommon;

/// <summary>
/// Parameter for the refresh dialog, built in CommonShopUI.OnClickFreshBtn.
/// </summary>
public class RefreshShopData  {
    public int ShopId;
    /// <summary>
    /// the token type which you use to fresh
    /// </summary>
    public TokenTypeValueItem TokenType;
}
