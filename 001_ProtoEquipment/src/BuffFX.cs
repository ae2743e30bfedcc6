/// <summary>
/// The effect a buff shows on its bearer (FXType.Buff). It behaves as any effect; FXManager tells
/// buff effects apart so that it can clear them together when the bearer's buffs are dropped.
/// </summary>
public class BuffFX : FXBase
{
}
