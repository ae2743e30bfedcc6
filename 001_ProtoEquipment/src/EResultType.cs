/// <summary>
/// Result code of a server reply (result, status, success or type field): 0 failed, 1 ok, 2 a
/// middle state that the gold body panel treats like ok.
/// </summary>
public enum EResultType
{
    ResultFailed = 0,
    ResultOK = 1,
    ResultMiddle = 2,
}
