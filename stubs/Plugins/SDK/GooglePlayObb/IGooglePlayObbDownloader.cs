// Stands in for the Google Play OBB downloader plugin: the downloader of an Android app's expansion files.
public interface IGooglePlayObbDownloader
{
    string PublicKey { get; set; }
    string GetExpansionFilePath();
    string GetMainOBBPath();
    string GetPatchOBBPath();
    void FetchOBB();
}
