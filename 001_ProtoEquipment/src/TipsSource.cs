/// <summary>
/// Where a goods tip was opened from; it decides which buttons the tip offers.
/// </summary>
public enum TipsSource
{
    None = 0,
    RoleBackPack,
    RoleOutfitBag,
    OtherPlayerOutfitBag,
    NPCShop,
    SecretShop,
    InWareHouse,
    GetOutWareHouse,
    Equip,
    EquipCompound,
    EquipDecom,
    GodInstalled,
    GoldBady,
    Instance,
    Lite,
    MailLite,
    MailSystem,
    Auction,
    ChatUI,
    BabyUI,
    VerveUI,
    AsynchronousArena,
    AllNone,
}
