/// <summary>
/// Event codes that container items raise through ASUIItemBase.InvokeItemEvent and their owners
/// switch on: Click when the item is clicked, SetContent when its content has been filled.
/// </summary>
public static class ItemEventOp
{
    public const int Click = 0;
    public const int SetContent = 1;
}
