/// <summary>
/// Moves that an outside force or a skill puts on a character.
/// </summary>
public enum ExternalMoveType
{
    Shift,
    Jump,
    JumpDown,
    JumpOut,
    JumpShift,
    Glide,
    HitToBack,
    HitToFly,
}
