// Stands in for the Google Play OBB downloader plugin: finds the main and patch expansion files under the app's obb folder; there is no store to fetch them from.
using System.IO;
using UnityEngine;

public class GooglePlayObbDownloader : IGooglePlayObbDownloader
{
    public string PublicKey { get; set; }

    public string GetExpansionFilePath()
    {
        string root = Application.persistentDataPath;
        return string.IsNullOrEmpty(root) ? null : Path.Combine(Path.Combine(root, "obb"), Application.identifier ?? "");
    }

    public string GetMainOBBPath() { return Find("main"); }

    public string GetPatchOBBPath() { return Find("patch"); }

    string Find(string kind)
    {
        string dir = GetExpansionFilePath();
        if (dir == null || !Directory.Exists(dir)) return null;
        string[] files = Directory.GetFiles(dir, kind + ".*." + Application.identifier + ".obb");
        return files.Length > 0 ? files[0] : null;
    }

    public void FetchOBB() { Debug.LogWarning("Expansion files cannot be fetched: there is no store here."); }
}
