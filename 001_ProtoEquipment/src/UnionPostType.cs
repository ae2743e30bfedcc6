/// <summary>
/// Guild position ids. The president is position 0 (UnionInfoManager.mPositonID == 0 is the
/// leader); the vice president follows.
/// </summary>
public enum UnionPostType
{
    ViceAlliancePresident = 1,
}
