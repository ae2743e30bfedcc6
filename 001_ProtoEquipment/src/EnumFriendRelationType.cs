/// <summary>
/// Kind of a friend-list entry (FriendItem.type). Contacts added only as chat partners are listed
/// as YourFans.
/// </summary>
public enum EnumFriendRelationType
{
    YourFans = 2,
}
