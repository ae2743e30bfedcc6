using System;

namespace Albenor.Commons.Bundles
{
    /// <summary>
    /// Loads assets by path from asset bundles, or from Resources when no bundle holds them.
    /// </summary>
    public interface IResources
    {
        BundleManifest BundleManifest { get; set; }

        IAsyncResult<Bundle> LoadAssetBundle(string bundleName);

        IAsyncResult<Bundle[]> LoadAssetBundle(params string[] bundleNames);

        bool UnloadAssetBundle(string bundleName);

        bool UnloadAssetBundle(params string[] bundleNames);

        IAsyncResult<T> LoadAssetAsync<T>(string name) where T : UnityEngine.Object;

        IAsyncResult<UnityEngine.Object> LoadAssetAsync(string name, Type type);

        IAsyncResult<bool> LoadLevelAsync(string sceneName);

        IAsyncResult<bool> LoadLevelAdditiveAsync(string sceneName);
    }
}
