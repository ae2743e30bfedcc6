/// <summary>
/// Activity ids sent in C0260_ClimbPanelReqMessage.activityId; the classic tower is 0.
/// </summary>
public enum ActivityID
{
    WANGGU = 1,
}
