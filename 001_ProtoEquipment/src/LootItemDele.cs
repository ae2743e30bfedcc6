/// <summary>
/// Raised by XBSceneLootManager when a dropped item is added or starts flying to its looter.
/// </summary>
public delegate void LootItemDele(LootItem loot);
