/*
 * Shared string constants for URL schemes, platform folder names on the resource server (each
 * ending in "/"), the mounted storage state and the local raw-resource path terminator.
 */
using UnityEngine;

/// <summary>
/// 常量文件
/// </summary>
public class SteinResourceCommon
{
    public const string UrlFileHead = "file://";
    public const string HttpHead = "http://";
    public const string Environment_MEDIA_MOUNTED = "mounted";
    public const string SERVER_RES_PLATFORM_EDITOR = "EDITOR/";
    public const string SERVER_RES_PLATFORM_IOS = "IOS/";
    public const string SERVER_RES_PLATFORM_ANDROID = "ANDROID/";
    public const string LOCAL_RAW_RES_PATH_END = "/";
}
