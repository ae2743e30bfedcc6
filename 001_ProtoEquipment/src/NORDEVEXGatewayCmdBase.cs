/*
 * Base for gateway commands that are sent as signed form posts and answered with JSON. ToString
 * clears the parameter map, lets the subclass fill it through SetupCommand, and signs the
 * serialized map together with the ids and a key. It then returns a form body carrying the
 * URL-escaped JSON and the signature. HandleCallback parses the reply into mCallbackJson before
 * the subclass's InternalHandleCallback reads it. Setup must run first so that subclasses can
 * report back to their AuthServerHelper.
 */
using SimpleJson;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
/// <summary>
/// Provides an abstract base class used by the mobile application gateway LUAN commands
/// </summary>
public abstract class NORDEVEXGatewayCmdBase
{
    protected const string GATEWAY_SIGN_KEY = "YOUR_GATEWAY_SIGN_KEY";

    #region api
    public int chanelVip = 0;
    protected const string SIGN_FORMAT = @"commandId={0}&appId={1}&channelId={2}&data={3}&key={4}";
    protected const string POST_FORMAT = @"commandId={0}&appId={1}&channelId={2}&data={3}&sign={4}";
    #endregion

    public static string imei = string.Empty;
    public static string mac = string.Empty;

    protected SimpleJson.JsonObject mCallbackJson;
    protected AuthServerHelper mConnecter;

    /// <summary>
    /// ToString clears this map, so any value added with JsonSet before it is called is lost.
    /// </summary>
    protected Dictionary<string, object> toJson = new Dictionary<string, object>();
    protected abstract void SetupCommand();
    protected abstract short CommandId { get; }
    protected abstract void InternalHandleCallback();
    public void Setup(AuthServerHelper connecter)
    {
        mConnecter = connecter;
    }

    /// <summary>
    /// The path segments are the host, service, the command id, 13 and the channel id, over plain
    /// http.
    /// </summary>
    public string GetUrl(string host)
    {
        string url = "http://{0}/service/{1}/{2}/{3}";
        return string.Format(url, host, CommandId, 13, ServerInfoHelper.CHANNEL_ID);
    }

    protected List<string> sortKeys(Dictionary<string, object> paramDic)
    {
        List<string> keys = new List<string>(paramDic.Keys);
        keys.Sort();
        return keys;
    }

    protected string GenerateSign(Dictionary<string, object> paramDic)
    {
        // The sign is the MD5 hex of SIGN_FORMAT filled with the parameter JSON and the key, with
        // dashes removed. ToString signs the same map that it then serializes for the body.
        string requestParam = SimpleJson.SimpleJson.SerializeObject(paramDic);
        string appendString = string.Format(SIGN_FORMAT, CommandId, 13, ServerInfoHelper.CHANNEL_ID, requestParam, GATEWAY_SIGN_KEY);
        string md5String = PhotoUtils.GetMD5(appendString);
        md5String = md5String.Replace("-", string.Empty);
        return md5String;
    }

    public void HandleCallback(string callback)
    {
        // A reply that is not a JSON object leaves mCallbackJson null.
        mCallbackJson = SimpleJson.SimpleJson.DeserializeObject(callback) as SimpleJson.JsonObject;
        InternalHandleCallback();
    }

    public void JsonSet(string key, string value)
    {
        if (toJson.ContainsKey(key))
        {
            toJson[key]=value;
        }
        else
            toJson.Add(key, value);
    }

    public override string ToString()
    {
        toJson.Clear();
        SetupCommand();

        string jsonString = string.Empty;
        string sign = string.Empty;

        sign = GenerateSign(toJson);
        Dictionary<string, object> jsonRequestDic = new Dictionary<string, object>();
        foreach (KeyValuePair<string, object> item in toJson)
        {
            // Entries are copied in enumeration order. Strings go through ToString and other
            // values are copied as they are.
            if (item.Value is string)
                jsonRequestDic.Add(item.Key, item.Value.ToString());
            else
                jsonRequestDic.Add(item.Key, item.Value);
        }


        jsonString = SimpleJson.SimpleJson.SerializeObject(jsonRequestDic);

        // Only the JSON is URL-escaped. The ids and the sign are inserted as they are.
        string content = string.Format(POST_FORMAT, CommandId.ToString(), 13.ToString(), ServerInfoHelper.CHANNEL_ID.ToString(), Uri.EscapeDataString(jsonString), sign);
        return content;

    }
}
