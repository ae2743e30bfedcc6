/// <summary>
/// C0603 body part switches: 0 shows or hides the equipment look (the fashion screen's toggle),
/// 1 the wing (the shape screen's toggle).
/// </summary>
public static class ChangeBodyType
{
    public const int ROLE_BODY_EQUIPMENT = 0;
    public const int ROLE_BODY_WING = 1;
}
