using System.Collections;
using System.Collections.Generic;
using Albenor.Commons.Bundles;
using UnityEngine;

/// <summary>
/// Checks for newer resource bundles before the game starts (CheckAndUpdate) and later in the
/// background (CheckAndBackgroundUpdate). This build ships its bundles with the player and names no
/// update server, so a check finds nothing to download and completes with true.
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

    private DownloadAsyncResult<bool> Check()
    {
        DownloadAsyncResult<bool> result = new DownloadAsyncResult<bool>();
        result.Init(0, 0);
        result.Result = true;
        result.IsDone = true;
        result.RaiseOnCallback();
        return result;
    }
}
