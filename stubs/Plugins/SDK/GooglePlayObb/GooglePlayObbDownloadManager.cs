// Stands in for the Google Play OBB downloader plugin: expansion files exist only on Android, so the downloader is available only there.
using UnityEngine;

public static class GooglePlayObbDownloadManager
{
    static IGooglePlayObbDownloader sDownloader;

    public static bool IsDownloaderAvailable() { return Application.platform == RuntimePlatform.Android; }

    public static IGooglePlayObbDownloader GetGooglePlayObbDownloader() { return sDownloader ?? (sDownloader = new GooglePlayObbDownloader()); }
}
