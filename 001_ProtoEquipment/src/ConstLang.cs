/// <summary>
/// Language ids of the wedding party booking screen (WeddingParty). Each id is looked up in
/// the UI language data (ManualLangCommon.GetString).
/// </summary>
public static class ConstLang
{
    public const int WeddingPartyUINoChioseTime = 1500101;
    public const int HunYanXuanWan = 1500102;
    public const int HunYanXinQing = 1500103;
    public const int HunYanHuangHunDai = 1500104;
    public const int WeddingPartyUIWeddingCount = 1500105;
    public const int WeddingPartyUIConsume = 1500106;
}
