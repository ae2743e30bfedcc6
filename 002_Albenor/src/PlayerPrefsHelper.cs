/*
 * Gates access to SteinPlayerPrefs behind a whitelist of keys that StartUp fills and Terminate
 * empties, so SaveRaw and ReadRaw only succeed between those calls. Messages are stored as hex
 * strings: SaveMessage serialises through SaveRaw, and ReadMessage rebuilds a pooled
 * HexStrMessage, which the caller hands back through RecycleMessage.
 */
using UnityEngine;

using System.Collections.Generic;
using Albenor;
public class PlayerPrefsHelper
{
    protected static bool _inited = false;
    protected static List<string> _keyMap = new List<string>();

    public const string SCRIPT = "Script";
    public const string USER_SETTING = "UserSetting";

    public static void StartUp()
    {
        _keyMap.Add("USER_DATA");
        _keyMap.Add(SCRIPT);
        _keyMap.Add(USER_SETTING);
        SteinPlayerPrefs.TryInit();
        _inited = true;
    }

    public static void Terminate()
    {
        _keyMap.Clear();
        SteinPlayerPrefs.TryTerminate();
        _inited = false;
    }

    public static void SaveMessage(string key, HexStrMessage message)
    {
        string bytes2HexStr = message.ToHexString();
        SaveRaw(key, bytes2HexStr);
    }

    /// <summary>
    /// Reads straight from SteinPlayerPrefs without the whitelist check. Returns null for a missing
    /// or empty value or when SetBuffer throws, and otherwise returns a pooled message that the
    /// caller should recycle.
    /// </summary>
    public static CustomBufMessage ReadMessage(string messageKey)
    {
	    string _hexStr = SteinPlayerPrefs.GetString(messageKey);
        if (string.IsNullOrEmpty(_hexStr))
        {
            return null;
        }
        HexStrMessage message = SteinObjectPoolManager.GetFromPool<HexStrMessage>();
        try
        {
            message.SetBuffer(_hexStr);
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError(e.ToString());
            return null;
        }

        return message;
    }

    public static void RecycleMessage(CustomBufMessage message)
    {
        SteinObjectPoolManager.PutToPool(message);
    }

    public static void SaveRaw(string key, string value)
    {
        if (KeyValid(key))
        {
            SteinPlayerPrefs.SetString(key, value);
        }
    }

    /// <summary>
    /// An unlisted key logs a warning and yields string.Empty. A listed key that was never written
    /// yields null from SteinPlayerPrefs.GetString.
    /// </summary>
    public static string ReadRaw(string key)
    {
        if (KeyValid(key))
        {
	        return SteinPlayerPrefs.GetString(key);
        }
        return string.Empty;
    }

    public static void Delete(string key)
    {
        SteinPlayerPrefs.DeleteKey(key);
    }

    /// <summary>
    /// Delete does no whitelist check itself, and each call rewrites the backing file, so three
    /// listed keys cause three saves. Keys outside the list are kept.
    /// </summary>
    public static void DeleteAll()
    {
        foreach (var item in _keyMap)
        {
            Delete(item);
        }
    }

    protected static bool KeyValid(string key)
    {
        if (_keyMap.Contains(key))
        {
            return true;
        }
        UnityEngine.Debug.LogWarning("SteinPrefType Key[" + key + "] Invalid");
        return false;
    }
}
