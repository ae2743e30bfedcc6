/// <summary>
/// Stage of the dungeon-quest button on the role head UI: hidden, locating the instance to enter,
/// or continuing to the quest's target point.
/// </summary>
public enum EnumFjdxStage
{
    Close = 0,
    Positioning = 1,
    Continue = 2,
}
