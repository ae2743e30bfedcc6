using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

/// <summary>
/// Reads one client data file, streamingAssets/clientdata/NAME.xml: each child element of the root
/// is a record and its attributes are the record's fields. A data form walks the records with
/// MoveNext and reads the current one's fields by name.
/// </summary>
public class XMLDataHolder
{
    public const string DATA_FOLDER = "clientdata";

    private List<Dictionary<string, string>> mRecords = new List<Dictionary<string, string>>();
    private int mIndex = -1;
    private string mFileName;

    public string FileName
    {
        get { return mFileName; }
    }

    public int Count
    {
        get { return mRecords.Count; }
    }

    public static string GetPath(string fileName)
    {
        return Path.Combine(Path.Combine(Application.streamingAssetsPath, DATA_FOLDER), fileName);
    }

    /// <summary>
    /// False when the file is missing; a file that is not XML throws.
    /// </summary>
    public bool Load(string fileName)
    {
        mFileName = fileName;
        mRecords.Clear();
        mIndex = -1;
        string path = GetPath(fileName);
        if (!File.Exists(path))
        {
            return false;
        }
        XmlDocument doc = new XmlDocument();
        doc.Load(path);
        foreach (XmlNode node in doc.DocumentElement.ChildNodes)
        {
            if (node.NodeType != XmlNodeType.Element)
            {
                continue;
            }
            Dictionary<string, string> record = new Dictionary<string, string>();
            foreach (XmlAttribute attr in node.Attributes)
            {
                record[attr.Name] = attr.Value;
            }
            mRecords.Add(record);
        }
        return true;
    }

    public bool MoveNext()
    {
        if (mIndex + 1 >= mRecords.Count)
        {
            return false;
        }
        mIndex++;
        return true;
    }

    public void Reset()
    {
        mIndex = -1;
    }

    /// <summary>
    /// The current record's field, or an empty string when it has none by that name.
    /// </summary>
    public string ReadString(string key)
    {
        string value;
        if (mIndex < 0 || mIndex >= mRecords.Count || !mRecords[mIndex].TryGetValue(key, out value))
        {
            return string.Empty;
        }
        return value;
    }

    public void Unload()
    {
        mRecords.Clear();
        mIndex = -1;
    }
}
