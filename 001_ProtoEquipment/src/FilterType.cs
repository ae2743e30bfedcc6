/// <summary>
/// The share screen's photo filters, by the index their buttons are named with; NotDefine is the
/// count and means no filter.
/// </summary>
public enum FilterType
{
    Grey = 0,
    SmallGrey = 1,
    FourAngle = 2,
    NotDefine = 3,
}
