/// <summary>
/// Item events that a container's items raise to their UI; a branch row raises ChildSelected (0)
/// when it is picked.
/// </summary>
public enum ItemEventType
{
    ChildSelected = 0,
}
