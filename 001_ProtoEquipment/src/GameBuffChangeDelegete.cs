/// <summary>
/// Raised by a character when a buff is added or removed.
/// </summary>
public delegate void GameBuffChangeDelegete(BuffChangeType type, GameBuff buff);
