/*
 * Builds HttpDownLoaders; the thumb variant scales the downloaded texture, and both carry the
 * persistent path as result text.
 */
using UnityEngine;

/// <summary>
/// 加载器工厂
/// </summary>
public static class LoaderFactory
{
	public static ILoader<LoaderVo> CreateThumbDownLoader(string url, string persistentPath)
    {
        return new HttpDownLoader(url, persistentPath, true);
    }

    public static ILoader<LoaderVo> CreateAvatarDownLoader(string url, string persistentPath)
    {
        Debug.Log(url);
        return new HttpDownLoader(url, persistentPath);
    }
}
