using System.Collections;
using System.Collections.Generic;
using Albenor.Commons.Bundles;
using UnityEngine;

/// <summary>
/// Checks for newer resource bundles before the game starts (CheckAndUpdate) and later in the
/// background (CheckAndBackgroundUpdate): done and true when every bundle the manifest lists is in
/// the read-only or the persistent bundle folder.
/// </summary>
public class UpdaterManager
{
    private static UpdaterManager _instance;

    private List<string> mVariants = new List<string>();
    private DownloadAsyncResult<bool> mBackgroundResult;

    private UpdaterManager()
    {
    }

    public static UpdaterManager GetInstance()
    {
        if (_instance == null)
            _instance = new UpdaterManager();
        return _instance;
    }

    /// <summary>
    /// The bundle variants (language and common) whose bundles the check covers.
    /// </summary>
    public List<string> Variants
    {
        get { return mVariants; }
        set { mVariants = value ?? new List<string>(); }
    }

    public DownloadAsyncResult<bool> CheckAndUpdate()
    {
        return Check();
    }

    /// <summary>
    /// A background check already done is handed out again unless restart asks for a new one.
    /// </summary>
    public DownloadAsyncResult<bool> CheckAndBackgroundUpdate(bool restart)
    {
        if (mBackgroundResult == null || restart)
            mBackgroundResult = Check();
        return mBackgroundResult;
    }

    /// <summary>
    /// Waits delay seconds and quits, after a failed update.
    /// </summary>
    public IEnumerator DelayQuit(float delay)
    {
        yield return new WaitForSeconds(delay);
        Application.Quit();
    }

    /// <summary>
    /// A bundle of the loaded manifest, in one of the variants, that neither the read-only nor the
    /// persistent bundle folder holds is what an update must fetch. No update server is named, so
    /// such bundles fail the check with an error naming them; the total length is their size.
    /// </summary>
    private DownloadAsyncResult<bool> Check()
    {
        List<BundleDescription> missing = BundleResources.GetResources().BundleManifest.GetAllUsed().FindAll(d =>
            mVariants.Contains(d.Extension) && !BundleFileUtil.ExistsInReadOnlyDirectory(d) && !BundleFileUtil.ExistsInStorableDirectory(d));
        long total = 0;
        foreach (BundleDescription description in missing)
            total += description.Size;
        DownloadAsyncResult<bool> result = new DownloadAsyncResult<bool>();
        result.Init(total, 0);
        result.Result = missing.Count == 0;
        if (missing.Count > 0)
        {
            result.Error = "No update server to fetch the missing bundles: " + string.Join(", ", missing.ConvertAll(d => d.Name).ToArray());
            Debug.LogError(result.Error);
        }
        result.IsDone = true;
        result.RaiseOnCallback();
        return result;
    }
}
