/// <summary>
/// FriendZoneMessageItem.type of an entry in a player's zone feed: a new signature, a school, or
/// new photos (the only kind that shows the picture grid).
/// </summary>
public enum EnumZoneState
{
    Signature = 1,
    School = 2,
    Photo = 3,
}
