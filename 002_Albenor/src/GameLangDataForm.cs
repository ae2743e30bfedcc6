/*
 * Loads rows of multilingual text, each with five language columns, and serves the text for the
 * language chosen by the static sCurLanguageIndex. InitAllData reads every row through
 * InternalProcessData and indexes it both by numeric id and by the id's text. Lookups fall back to
 * the id or key itself when a row or its translation is missing. The static arrays describe the
 * same five languages in the order of the columns.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Albenor;

public class GameLangDataForm : ASteinDataForm {

    public static bool sTranslateEanble = false;
    public static string sCurLanguage = "zh-cn";
    /// <summary>
    /// Index into each row's langValue, so it must stay between 0 and 4; any other value makes
    /// GetString throw ArgumentOutOfRangeException.
    /// </summary>
    public static int sCurLanguageIndex = 0;
    /// <summary>
    /// Each of these arrays is indexed by the same language index, so entries at the same position
    /// describe the same language.
    /// </summary>
    public static int[] sServerLanguages =
    {
	0,	// simplified China
	1,      //Traditional Chinese
	2,      //English
	3,      //Thai
	4,      //Vietnamese
	};
    public static string[] sLanguages =
 { 
 "简体中文",
	"繁體中文",
	"EngLish",
	"ไทย",
	"Việt Nam",};
    public static string[] sLanguagesIndex =  ////视频的语言目录
		{
        "zh-hans",
		"zh-hant",
		"en",
		"th",
		"vi",
};
    public static string[] sLanguagesBundleVar=     ///资源包变体
	{
	"zhhans",
	"zhhant",
	"en",
	"th",
	"vi",
};
    public static string[] sLanguagesGoogleTrans =  ///谷歌翻译地址语言对应表 
{
	"zh-CN",
	"zh-TW",
	"en",
	"th",
	"vi"
};

    protected Dictionary<int, GameLangData> _idToLangMap = new Dictionary<int, GameLangData>(new IntEqualityComparer());
    /// <summary>
    /// Keyed by langKey, which InternalProcessData sets to the id's text, so both maps hold the
    /// same rows.
    /// </summary>
    protected Dictionary<string, GameLangData> _localStrToLangMap = new Dictionary<string, GameLangData>();

    public GameLangDataForm()
    {
    }
	
	/// <summary>
	/// The order of the Add calls fixes the language indexes: 0 nameStr, 1 TW, 2 EN, 3 TH, 4 VI.
	/// </summary>
	protected override IClientData InternalProcessData()
    {
        GameLangData lang = new GameLangData();
        lang.id = ReadInt("ID");
        lang.langKey=lang.id.ToString();
        lang.langValue.Add(ReadUTF8("nameStr"));
        lang.langValue.Add(ReadUTF8("nameStrTW"));
        lang.langValue.Add(ReadUTF8("nameStrEN"));
        lang.langValue.Add(ReadUTF8("nameStrTH"));
        lang.langValue.Add(ReadUTF8("nameStrVI"));
        return lang;
    }

    protected override void InitAllData()
    {
        List<IClientData> dataList = LoadAll();
	    _idToLangMap.Clear();
        _localStrToLangMap.Clear();
        foreach (IClientData rawData in dataList)
        {
            try 
            {
                // A row that is not GameLangData becomes null here, so the next line throws and
                // the catch logs it and moves on to the next row.
                GameLangData data = rawData as GameLangData;
                if (_idToLangMap.ContainsKey(data.id))
                {
                    Debug.LogError("GameLangData has dublicate key " + data.id);
                }
                // The indexer replaces an earlier row, so for a duplicate id the last row read
                // wins after the error is logged.
                _idToLangMap[data.id] = data;

                if (_localStrToLangMap.ContainsKey(data.langKey))
                {
                    Debug.LogError("GameLangData has dublicate key " + data.langKey);
                }
                _localStrToLangMap[data.langKey] = data;
            }
            catch (Exception e) 
            {
                Debug.LogError("[" + rawData.ToString() + "]" + e.ToString());
            }
            
        }
        // Runs after every row has been indexed.
        UnloadSourceData();
    }

    /// <summary>
    /// Returns the id as text when the id is unknown, its row is null or the current language value
    /// is empty; for example an absent 1203 yields "1203".
    /// </summary>
    public string GetString(int id)
    {
        if(_idToLangMap.ContainsKey(id))
        {
            if (_idToLangMap[id] != null)
            {
                string value = _idToLangMap[id].langValue[sCurLanguageIndex];
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
                else
                {
                    return id.ToString();
                }
            }
            else
            {
                return id.ToString();
            }
        }
        else
        {
            return id.ToString();
        }
    }

    /// <summary>
    /// Same fallback by string key: returns the key itself when it is unknown or its current
    /// language value is empty.
    /// </summary>
    public string GetString(string key)
    {
        if(_localStrToLangMap.ContainsKey(key))
        {
            string value=_localStrToLangMap[key].langValue[sCurLanguageIndex];
            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }
            else
            {
                return key;
            }
        }
        else
        {
            return key;
        }
    }

    /// <summary>
    /// Linear search that compares against the simplified Chinese value at index 0 and returns that
    /// row's current-language value as stored, even if empty; returns str when no row matches.
    /// </summary>
    public string GetStringByString(string str)
    {
        foreach(GameLangData data in _localStrToLangMap.Values)
        {
            if(data.langValue[0].Equals(str))
            {
                return data.langValue[sCurLanguageIndex];
            }
        }
        return str;
    }
}
