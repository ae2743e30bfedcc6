// Stands in for NGUI's Localization: looks keys up in the text of the language asset that `language` names (a Resources TextAsset).
using System.Collections.Generic;
using UnityEngine;

public static class Localization
{
    public delegate byte[] LoadFunction(string path);

    /// <summary>Reads a language's text; by default the Resources TextAsset of that name.</summary>
    public static LoadFunction loadFunction;

    static Dictionary<string, string> mDictionary = new Dictionary<string, string>();
    static string mLanguage;

    public static Dictionary<string, string> dictionary { get { return mDictionary; } }

    public static bool localizationHasBeenSet { get { return mLanguage != null; } }

    public static string language
    {
        get { return mLanguage; }
        set { if (mLanguage != value) Set(value); }
    }

    /// <summary>Loads the named language's text and makes it the one Get looks in; false when there is no such text.</summary>
    public static bool Set(string languageName)
    {
        byte[] bytes = null;
        if (loadFunction != null) bytes = loadFunction(languageName);
        else
        {
            var asset = Resources.Load<TextAsset>(languageName);
            if (asset != null) bytes = asset.bytes;
        }
        mLanguage = languageName;
        mDictionary = new Dictionary<string, string>();
        if (bytes == null) return false;
        Load(System.Text.Encoding.UTF8.GetString(bytes));
        return true;
    }

    public static void Load(TextAsset asset) { if (asset != null) { mDictionary = new Dictionary<string, string>(); mLanguage = asset.name; Load(asset.text); } }

    /// <summary>Reads "key = value" lines (// comments and blank lines skipped), or a CSV whose header row starts with KEY and whose first value column is taken.</summary>
    static void Load(string text)
    {
        if (text.Length > 0 && text[0] == '\uFEFF') text = text.Substring(1);
        string[] lines = text.Replace("\r\n", "\n").Split('\n');
        bool csv = lines.Length > 0 && lines[0].StartsWith("KEY,");
        for (int i = csv ? 1 : 0; i < lines.Length; ++i)
        {
            string line = lines[i];
            if (csv)
            {
                int comma = line.IndexOf(',');
                if (comma <= 0) continue;
                string value = line.Substring(comma + 1);
                int next = value.IndexOf(',');
                if (next >= 0 && !value.StartsWith("\"")) value = value.Substring(0, next);
                else if (value.StartsWith("\"")) { int end = value.IndexOf("\",", 1); value = (end > 0 ? value.Substring(1, end - 1) : value.Trim('"')).Replace("\"\"", "\""); }
                mDictionary[line.Substring(0, comma)] = value.Replace("\\n", "\n");
                continue;
            }
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("//")) continue;
            int eq = line.IndexOf('=');
            if (eq <= 0) continue;
            mDictionary[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim().Replace("\\n", "\n");
        }
    }

    public static bool Exists(string key) { return mDictionary.ContainsKey(key); }

    /// <summary>The text for key in the current language, or the key itself when the language has none.</summary>
    public static string Get(string key)
    {
        if (string.IsNullOrEmpty(key)) return null;
        string val;
        return mDictionary.TryGetValue(key, out val) ? val : key;
    }

    public static void Set(string key, string value) { mDictionary[key] = value; }
}
