/// <summary>
/// What happened to a character's buff list.
/// </summary>
public enum BuffChangeType
{
    Add,
    Remove,
}
