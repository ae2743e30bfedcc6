/// <summary>
/// Kinds of effect FXManager creates.
/// </summary>
public enum FXType
{
    Common,
    Maintenance,
    Buff,
}
