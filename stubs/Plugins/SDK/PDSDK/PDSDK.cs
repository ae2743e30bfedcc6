// Stands in for the PDSDK platform SDK (sign-in, store, share, push): a plain stand-in with no platform behind it; sign-in answers for the account given, a payment always answers unpaid.
using System;
using LitJson;

public class PDSDK
{
    static PDSDK sInstance;

    public static PDSDK Instance { get { return sInstance ?? (sInstance = new PDSDK()); } }

    public Action<string> OnInitSucessInvoke;
    public Action<string> OnInitFailInvoke;
    public Action<JsonData> OnLangueChangeSuccessInvoke;
    public Action<JsonData> OnLangueChangeFailedInvoke;
    public Action<JsonData> OnLoginSuccessInvoke;
    public Action<JsonData> OnLoginCancelInvoke;
    public Action<JsonData> OnLoginFailedInvoke;
    public Action<JsonData> OnLogoutSuccessInvoke;
    public Action<JsonData> OnLogoutFailedInvoke;
    public Action<JsonData> OnLogoutCancelInvoke;
    public Action<string> OnSwitchUserSuccessInvoke;
    public Action<string> OnSwitchUserFailInvoke;
    public Action<JsonData> OnPayCancelInvoke;
    public Action<JsonData> OnPayFailedInvoke;
    public Action<JsonData> OnPaySuccessInvoke;
    public Action<JsonData> OnShareCancelInvoke;
    public Action<JsonData> OnShareFailedInvoke;
    public Action<JsonData> OnShareSucessInvoke;
    public Action<JsonData> OnRequestPermissionSuccessInvoke;
    public Action<JsonData> OnRequestPermissionFailInvoke;
    public Action<JsonData> OnGetProductsListSuccessInvoke;
    public Action<JsonData> OnGetProductsListFailInvoke;
    public Action<JsonData> OnExitSucessInvoke;
    public Action<JsonData> OnExitFailInvoke;
    public Action<JsonData> OnQRLoginSuccessInvoke;
    public Action<JsonData> OnQRLoginFailedInvoke;
    public Action<JsonData> OnQRLoginCancelInvoke;
    public Action<JsonData> OnGuestBindSuccessInvoke;
    public Action<JsonData> OnGuestBindFailInvoke;
    public Action<JsonData> OnGuestBindCancelInvoke;
    public Action<JsonData> OnCallWebViewSuccessInvoke;
    public Action<JsonData> OnCallWebViewFailedInvoke;
    public Action<JsonData> OnCallWebViewCancelInvoke;

    string mLanguage = "en";
    string mAccount;
    string mLoginType = "";

    static JsonData Message(string code, string message)
    {
        var d = new JsonData();
        d["code"] = code;
        d["message"] = message;
        return d;
    }

    /// <summary>Signs the given account in: the answer carries it as the login data for the game's server to check.</summary>
    public void Login(string param)
    {
        // A null or empty account fails; otherwise the account string itself becomes the login
        // data, with an empty channel id, and success fires before Login returns.
        if (string.IsNullOrEmpty(param)) { if (OnLoginFailedInvoke != null) OnLoginFailedInvoke(Message("-1", "no account")); return; }
        mAccount = param;
        mLoginType = "account";
        var d = new JsonData();
        d["data"] = param;
        d["opcode"] = "login";
        d["channel_id"] = getECID();
        d["customparams"] = "";
        if (OnLoginSuccessInvoke != null) OnLoginSuccessInvoke(d);
    }

    public void Logout(string param)
    {
        mAccount = null;
        mLoginType = "";
        if (OnLogoutSuccessInvoke != null) OnLogoutSuccessInvoke(Message("0", "logout"));
    }

    public void doStartQRLogin(string param) { if (OnQRLoginFailedInvoke != null) OnQRLoginFailedInvoke(Message("-1", "QR login is not available")); }

    public void doBindGuest(string param) { if (OnGuestBindFailInvoke != null) OnGuestBindFailInvoke(Message("-1", "guest binding is not available")); }

    public string UserLoginType() { return mLoginType; }

    public void StartGame(string param) { }

    /// <summary>There is no store behind this stand-in: the product list is empty.</summary>
    public void GetProductsList() { if (OnGetProductsListSuccessInvoke != null) { var d = new JsonData(); d.SetJsonType(JsonType.Array); OnGetProductsListSuccessInvoke(d); } }

    /// <summary>A payment is never made: it always answers failed, unpaid.</summary>
    public void DoPay(string name, int count, string goodsId, string regId, double price, string extra, string desc)
    {
        // No store is opened: every payment reports failure with code -1.
        if (OnPayFailedInvoke != null) OnPayFailedInvoke(Message("-1", "unpaid"));
    }

    public void doshare(string json) { if (OnShareFailedInvoke != null) OnShareFailedInvoke(Message("-1", "sharing is not available")); }

    /// <summary>
    /// Permissions are never granted: the check is false, and a request reports failure with the
    /// permission name as its message.
    /// </summary>
    public bool checkPermission(string permission, string param) { return false; }

    public bool requestPermission(string permission, string param)
    {
        if (OnRequestPermissionFailInvoke != null) OnRequestPermissionFailInvoke(Message("-1", permission));
        return false;
    }

    public void setSDKLangue(string language)
    {
        mLanguage = language;
        if (OnLangueChangeSuccessInvoke != null) OnLangueChangeSuccessInvoke(Message("0", language));
    }

    /// <summary>
    /// Returns the current culture's two-letter code; only for the invariant culture, whose code is
    /// "iv", is the language set through setSDKLangue used, "en" until then.
    /// </summary>
    public string getSysLangue() { var name = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName; return name == "iv" ? mLanguage : name; }

    public string getSysCountry() { var name = System.Globalization.CultureInfo.CurrentCulture.Name; int i = name.IndexOf('-'); return i >= 0 ? name.Substring(i + 1) : ""; }

    public string getECID() { return ""; }

    public string GetDeviceID() { return UnityEngine.SystemInfo.deviceUniqueIdentifier; }

    public void doOpenRequestReview() { }
    public void WebInvestigation() { }
    public void clearLocalNotifications() { }
    public void doAddLocalPush(string title, string content, string date, string hour, string minute) { }
    public void callCustomerServiceWeb() { }
    public void callWebView(string url, int a, int b, string c, string d) { if (OnCallWebViewFailedInvoke != null) OnCallWebViewFailedInvoke(Message("-1", "web view is not available")); }
    public void printGameEventLog(string key, string value) { UnityEngine.Debug.Log("PDSDK event " + key + ": " + value); }
    public void doSetExtData(string key, string value) { }
    public void exit() { if (OnExitSucessInvoke != null) OnExitSucessInvoke(Message("0", "exit")); }
}
