using System.IO;
using UnityEngine;

/// <summary>
/// Files shipped with the application (on Android inside the package): read by name from
/// Application.streamingAssetsPath.
/// </summary>
public static class AndroidFileUtil
{
    public static bool Exists(string fileName)
    {
        return File.Exists(Path.Combine(Application.streamingAssetsPath, fileName));
    }

    /// <summary>The file's bytes; empty when it is missing.</summary>
    public static byte[] ReadFile(string fileName)
    {
        string path = Path.Combine(Application.streamingAssetsPath, fileName);
        return File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
    }
}
