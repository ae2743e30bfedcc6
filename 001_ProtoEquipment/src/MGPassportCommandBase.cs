/*
 * Builds passport HTTP requests and reads their replies. A subclass fills toJson in SetupCommand.
 * ToString clears and rebuilds that dictionary and serializes it to the JSON request body.
 * GenerateSign signs the request with an MD5 digest over the sorted parameter values followed by
 * the sign key. Setup must give the connecter before a reply arrives, because the subclass handler
 * reports to it. HandleCallback parses the reply into mCallbackJson, which State and the subclass
 * read, and then passes control to InternalHandleCallback.
 */
using System;
using System.Text;
using System.Collections.Generic;

public abstract class MGPassportCommandBase
{
    public const string PASSPROT_SDK_VERSION = "1.0";

    protected const string PASSPORT_APP_KEY = "YOUR_PASSPORT_APP_KEY";
    protected const string PASSPORT_APP_ID = "YOUR_PASSPORT_APP_ID";
    protected const string PASSPROT_SIGN_KEY = "YOUR_PASSPORT_SIGN_KEY";

    /// <summary>
    /// These status codes are compared with the reply's state field. The shown subclasses test only
    /// for 0, which means success.
    /// </summary>
    public const int XB_COMMAND_STATE_SUCCESS = 0;
    public const int XB_COMMAND_STATE_FAILED = 1;
    public const int XB_COMMAND_STATE_INVALID_PARAM_FORMAT = 2;
    public const int XB_COMMAND_STATE_INVALID_SIGN = 3;
    public const int XB_COMMAND_STATE_INVALID_TIMESTAMP = 4;
    public const int XB_COMMAND_STATE_SERVER_MAINTANACE = 5;
    public const int XB_COMMAND_STATE_INVALID_APPID = 6;
    public const int XB_COMMAND_STATE_TIME_OUFOF_SYNC = 7;
    public const int XB_COMMAND_STATE_INVALID_PHONE_NUM = 8;

    /// <summary>
    /// Codes from 100 up are account results, kept apart from the general request errors 1 to 8.
    /// </summary>
    public const int XB_COMMAND_STATE_INVALID_LOGIN_SESSION = 100;
    public const int XB_COMMAND_STATE_ACCOUNT_REGIST_FAILED = 101;
    public const int XB_COMMAND_STATE_ACCOUNT_LOGIN_FAILED = 102;
    public const int XB_COMMAND_STATE_ACCOUNT_CHANGE_PASSWORD_FAILED = 103;
    public const int XB_COMMAND_STATE_ACCOUNT_DUPLICATED = 104;
    public const int XB_COMMAND_STATE_ACCOUNT_NONE = 105;
    public const int XB_COMMAND_STATE_PHONE_BIND = 106;
    public const int XB_COMMAND_STATE_PHONE_NOT_BIND = 107;
    public const int XB_COMMAND_STATE_INVALID_PASSWORD_FORMAT = 108;
    public const int XB_COMMAND_STATE_PAY_PASSWORD_FAILED = 109;

    public abstract string UrlFormat { get; }

    /// <summary>
    /// Holds the parsed reply from the last HandleCallback. It stays null until a reply is handled,
    /// so State and the subclass accessors cannot be used before then.
    /// </summary>
    protected SimpleJson.JsonObject mCallbackJson;
    protected NorralioSdkConnecter mConnecter;
    
    protected abstract void SetupCommand();

    /// <summary>
    /// Holds the request parameters, rebuilt on every ToString call. The sign covers only the
    /// entries present when GenerateSign runs.
    /// </summary>
    protected Dictionary<string, object> toJson = new Dictionary<string, object>();

    public void Setup(NorralioSdkConnecter connecter)
    {
        mConnecter = connecter;
    }

    public int State
    {
        get
        {
            // Reads state as text and parses it, so a non-numeric value makes int.Parse throw.
            return int.Parse(mCallbackJson["state"].ToString());
        }
    }

    protected List<string> sortKeys(Dictionary<string, object> paramDic)
    {
        List<string> keys = new List<string>(paramDic.Keys);

        // Sorts with the default string comparer, so the sign does not depend on the order in
        // which keys were added.
        keys.Sort();

        return keys;
    }

    protected string GenerateSign(Dictionary<string, object> paramDic)
    {
        List<string> keys = new List<string>();
        keys = sortKeys(paramDic);

        StringBuilder sb = new StringBuilder();

        foreach (var key in keys)
        {
            // Appends only the values, each followed by '#'; keys are left out. For example,
            // {b:"y", a:"x"} becomes "x#y#", and then the sign key is appended.
            sb.Append(paramDic[key]);
            sb.Append("#");
        }

        sb.Append(PASSPROT_SIGN_KEY);

        // Hashes the joined text and removes any dashes from the digest string before returning
        // it.
        string sign = PhotoUtils.GetMD5(sb.ToString());

        return sign.Replace("-", string.Empty);
    }

    public string GetUrl(string host)
    {
        // UrlFormat has a {0} placeholder, which the host fills.
        return string.Format(UrlFormat, host);
    }

    protected abstract void InternalHandleCallback();
    public void HandleCallback(string callback)
    {
        mCallbackJson = SimpleJson.SimpleJson.DeserializeObject(callback) as SimpleJson.JsonObject;

        InternalHandleCallback();
    }

    public override string ToString()
    {
        // Clears first because the commands are reused singletons. Without the clear, the second
        // call's Add would throw on a duplicate key.
        toJson.Clear();
        SetupCommand();
        Dictionary<string, object> messageJson = new Dictionary<string, object>();

        foreach (var item in toJson)
        {
            if (item.Value is string)
            {
                messageJson.Add(item.Key, item.Value.ToString());
            }
            else
            {
                messageJson.Add(item.Key, item.Value);
            }
        }

        string outJson = SimpleJson.SimpleJson.SerializeObject(messageJson);

        return outJson;
    }
}
