using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Text;
using System.Collections.Generic;
using SimpleJson;

public class JsonTest : MonoBehaviour {
    /// <summary>
    /// Builds a signed JSON login request, posts it with WWW, and checks the response in Update.
    /// passportLogin fills the request fields, signs them with GenerateSign, escapes every value
    /// and sends the escaped JSON as the body. Update then logs the text and its parsed type once
    /// the request is done.
    /// </summary>
    private const string host = "gateway.example";
    private const int commandId = 5102;
    private const string appId = "3";
    private const string channelId = "";

    private WWW callback;

    private bool processed;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        // callback stays null until passportLogin sends a request; processed ensures a finished
        // response is handled only once.
        if (null != callback && callback.isDone && !processed)
        {
            Debug.Log("request done");
            if (string.IsNullOrEmpty(callback.error))
            {
                Debug.Log(callback.text);
                try
                {
                    object jsonObj = SimpleJson.SimpleJson.DeserializeObject(callback.text);
                    if (null == jsonObj)
                    {
                        Debug.LogError("JSON parse failed!");
                    }
                    else
                    {
                        Debug.Log("JSON obj [" + jsonObj.GetType() + "]");
                    }
                }
                catch (System.Exception e)
                {
                    Debug.LogError(e.ToString());
                }
            }
            else
            {
                Debug.LogError(callback.error);
            }
            // Set after both success and error, so a failed request is not logged again every
            // frame.
            processed = true;
        }
	}

    void passportLogin()
    {
        string accountPwd = "<password>";
        string passwordFormat = "{0},{1}";
        string timeStampString = SteinTime.TimeStampString;

        Dictionary<string, System.Object> jsonObj = new Dictionary<string, System.Object>();
        jsonObj.Add("version", "1.0");
        jsonObj.Add("lang", "zh-cn");
        jsonObj.Add("userName", "testUser1");
        // The plain text is the password and the timestamp joined by a comma, for example
        // "pw,123"; only the RSA result is sent.
        jsonObj.Add("password", RSAAlgorithm1.Encrypt(string.Format(passwordFormat, accountPwd, timeStampString)));
        jsonObj.Add("appId", "<app-id>");
        jsonObj.Add("timestamp", timeStampString);
        // The argument is evaluated before Add, so the sign covers the six fields above but not
        // itself.
        jsonObj.Add("sign", GenerateSign(jsonObj));

        string jsonString = SimpleJson.SimpleJson.SerializeObject(jsonObj);
        Debug.Log(jsonString);


        Dictionary<string, System.Object> encodedDict = new Dictionary<string, System.Object>();
        foreach (KeyValuePair<string, System.Object> kvp in jsonObj)
        {
            // EscapeUriString turns a space into %20; the sign was computed on the unescaped
            // values.
            encodedDict.Add(kvp.Key, System.Uri.EscapeUriString(kvp.Value.ToString()));
        }


        string encodedString = SimpleJson.SimpleJson.SerializeObject(encodedDict);
        Debug.Log(encodedString);


        // Supplying post data makes WWW send a POST; Update picks up the response.
        callback = new WWW("http://testgw.example:50080/passport/account/login", System.Text.Encoding.UTF8.GetBytes(encodedString));
    }


    private List<string> sortKeys(Dictionary<string, System.Object> paramDic)
    {
        List<string> vList = new List<string>(paramDic.Keys);
        // Default string ordering puts these keys in the order appId, lang, password, timestamp,
        // userName, version.
        vList.Sort();

        return vList;
    }

    private string GenerateSign(Dictionary<string, System.Object> paramDic)
    {
        List<string> sortKeyList = new List<string>();
        sortKeyList = sortKeys(paramDic);
        StringBuilder builder = new StringBuilder();
        foreach (string key in sortKeyList)
        {
            // Only values are joined, each followed by "#"; keys are not part of the signed text.
            builder.Append(paramDic[key]);
            builder.Append("#");
        }
        builder.Append("<sign-key>");

        string md5TmpRet = PhotoUtils.GetMD5(builder.ToString());
        var ret = md5TmpRet.Replace("-", string.Empty);

        return ret;
    }
}
