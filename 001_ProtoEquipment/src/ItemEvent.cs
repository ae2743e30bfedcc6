/// <summary>
/// Events that list items raise to their owner's container handler: a soul or verve row is
/// selected (0) or has finished its drag or upgrade effect (1); a chat face icon is picked (0) and a
/// recent chat line is picked (2), as ChatSystemFaceUI reads them; a verve slot is left (3).
/// </summary>
public enum ItemEvent
{
    Select = 0,
    Drag = 1,
    ChatFaceEvent = 0,
    ChatCancelEvent = 2,
    HoverOut = 3,
}
