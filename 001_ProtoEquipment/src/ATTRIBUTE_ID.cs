/// <summary>
/// Attribute ids outside XBActorCommon.PropertyDefine that the joystick screen listens for on the
/// actor's attribute change event. SP_MAT_CD_ZERO announces that skill cooldowns are cleared; it
/// follows the last numbered property (CAREA_SPEC_POW_MAX, 67).
/// </summary>
public enum ATTRIBUTE_ID
{
    SP_MAT_CD_ZERO = 68,
}
