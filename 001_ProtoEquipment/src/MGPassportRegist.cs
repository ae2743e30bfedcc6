/// <summary>
/// Sends the passport register request from a single lazily created instance, using the same
/// parameter layout as login but a different endpoint. SetupCommand sets the timestamp before
/// encrypting "password,timestamp", sends that timestamp as a field, and adds the sign last over
/// every other field. A successful reply stores the returned session as the current user's sdkToken
/// and then reports to the connecter's OnRegisterResult. Error returns msg only when state is not
/// success.
/// </summary>
public class MGPassportRegist : MGPassportCommandBase
{
    private static MGPassportRegist _instance;

    private MGPassportRegist()
    {
    }

    public static MGPassportRegist GetInstance()
    {
        if (_instance == null)
        {
            _instance = new MGPassportRegist();
        }

        return _instance;
    }

    private const string PASSWORD_ECRIPT_FORMAT = "{0},{1}";

    protected string mUserName { get { return ClientUserData.CurUser.userName; } }
    protected string mPassword { get { return ClientUserData.CurUser.password; } }
    protected string mTimestamp;

    public override string UrlFormat
    {
        get { return "http://{0}/passport/account/register"; }
    }
    
    protected string EcriptPassword(string password)
    {
        return RSAAlgorithm1.Encrypt(string.Format(PASSWORD_ECRIPT_FORMAT, password, mTimestamp));
    }
    
    protected override void InternalHandleCallback()
    {
        if (IsSuccess)
        {
            ClientUserData.CurUser.sdkToken = mCallbackJson["session"].ToString();
        }

        mConnecter.OnRegisterResult(this);
    }

    public bool IsSuccess { get { return State == XB_COMMAND_STATE_SUCCESS; } }
    public string Error { get { return IsSuccess ? string.Empty : mCallbackJson["msg"].ToString(); } }

    protected override void SetupCommand()
    {
        mTimestamp = SteinTime.TimeStampString;

        toJson.Add("version", PASSPROT_SDK_VERSION);
        toJson.Add("lang", "zh-cn");
        toJson.Add("userName", mUserName);
        toJson.Add("password", EcriptPassword(mPassword));
        toJson.Add("appId", PASSPORT_APP_ID);
        toJson.Add("timestamp", mTimestamp);
        toJson.Add("sign", GenerateSign(toJson));
    }
}
