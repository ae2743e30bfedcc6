/// <summary>
/// State of a gather action in C0438_GatherActionRespMessage.type; any state but PLAY stops the
/// gather animation.
/// </summary>
public enum StareActionState
{
    STOP = 0,
    PLAY = 1,
}
