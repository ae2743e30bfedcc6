/*
 * Contract for a loaded bundle: synchronous and asynchronous loads of one named asset or of all
 * assets, each by generic type or by runtime Type. The async forms return Unity's
 * AssetBundleRequest, which can be yielded on or polled.
 */
using System;
using UnityEngine;

namespace Albenor.Commons.Bundles
{
    /// <summary>
    /// A loaded asset bundle. Dispose releases the caller's reference to it.
    /// </summary>
    public interface Bundle : IDisposable
    {
        string Name { get; }

        T LoadAsset<T>(string name) where T : UnityEngine.Object;

        UnityEngine.Object LoadAsset(string name, Type type);

        T[] LoadAllAssets<T>() where T : UnityEngine.Object;

        UnityEngine.Object[] LoadAllAssets(Type type);

        AssetBundleRequest LoadAssetAsync<T>(string name) where T : UnityEngine.Object;

        AssetBundleRequest LoadAssetAsync(string name, Type type);

        AssetBundleRequest LoadAllAssetsAsync<T>() where T : UnityEngine.Object;

        AssetBundleRequest LoadAllAssetsAsync(Type type);
    }
}
