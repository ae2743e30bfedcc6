/// <summary>
/// Raised by a character when its current target changes.
/// </summary>
public delegate void ActorTargetChangeDelegate(XBActorCharacter target);
