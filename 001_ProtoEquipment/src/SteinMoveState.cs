/// <summary>
/// Movement state of a character's move controller.
/// </summary>
public enum SteinMoveState
{
    Idle,
    Moving,
    Search,
    Gather,
}
