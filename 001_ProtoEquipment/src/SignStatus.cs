/// <summary>
/// The state of one day of the sign-in calendar, as ProtoSign.SignItem.signState sends it. The sign-in
/// UI reads the same states under a second set of names.
/// </summary>
public enum SignStatus
{
    CannotSign = 0,
    Signed = 1,
    Sign = 2,
    AddSign = 3,
    Miss = CannotSign,
    UnSign = Sign,
    allowAdd = AddSign,
}
