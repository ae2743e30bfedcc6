/// <summary>
/// Player guide ids of feature screens that run their own guide (Team4MainUI). The id is one that
/// no other screen of the client plays.
/// </summary>
public enum GuideMainType
{
    Team4 = 10037,
}
