/// <summary>
/// Animator events that the actor code listens for by name: an event's EventID is the member's name.
/// </summary>
public enum XBAnimatorEvent
{
    EVENT_BEHIT_END,
}
