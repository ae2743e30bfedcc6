/// <summary>
/// An item of a SteinUIWrapContent: it shows the data at its place in the list.
/// </summary>
public interface IWrapUpdate
{
    void UpdateItem(object data);
}
