/// <summary>
/// opType of the C1698 guild group request. 1 binds the group and 2 unbinds it, as UnionInfoUI
/// sends them; wakeUp asks for the bound group to be opened.
/// </summary>
public enum CityFightBindQQGroupType
{
    createAndBind = 1,
    unbind = 2,
    wakeUp = 3,
}
