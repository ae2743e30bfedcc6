/*
 * Loads role avatars through a singleton that is created on first use.
 * DoLoadPictureFromCacheOrDownload tries a saved picture first. Otherwise it downloads from the
 * URL registered for the role in the static roleToURLDic, saves the texture and passes it to the
 * callback. ThumbService also reads that map. A second path, CreateLoader, shares one
 * HttpDownLoader per target path through LeQueue, saves the result and records it in a
 * weak-reference cache. TryGetTexture reads that cache and falls back to the local file.
 */
using UnityEngine;
using System.Collections.Generic;
using Albenor.Commons.Execution;
using Albenor.Commons.Asynchronous;
using System;
using System.Collections;
using UnityEngine.Networking;

/// <summary>
/// 头像服务类
/// </summary>
public class AvatarService
{
    public const string HEAD_DEFINE = "head";
    private static AvatarService instance;
    /// <summary>
    /// Cache keys in insertion order, without duplicates. Nothing here removes them.
    /// </summary>
    private List<string> roles = new List<string>();
    /// <summary>
    /// Weak references let cached textures be collected. TryGetTexture drops entries whose target
    /// is gone.
    /// </summary>
    private Dictionary<string, WeakReference> mCache = new Dictionary<string, WeakReference>();
    bool isUseRolesCache = true;
    public static Dictionary<string, string> roleToURLDic = new Dictionary<string, string>();

    /// <summary>
    /// 是否使用spoint的缓存,default is true
    /// </summary>
    public bool IsUseRoleCache
    {
        get { return isUseRolesCache; }
        set { isUseRolesCache = value; }
    }

    public static AvatarService Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AvatarService();
            }
            return instance;
        }
    }

    public void LoadPictureFromCacheOrDownload(string roleId, Action<LoaderVo> callback)
    {
        // The result arrives only through the callback, from the coroutine below.
        Executors.RunOnCoroutine(DoLoadPictureFromCacheOrDownload(roleId, callback));
    }

    /// <summary>
    /// 清空RoleToUrlDic
    /// </summary>
    public static void ClearRoleUrlDic()
    {
        roleToURLDic.Clear();
    }

    /// <summary>
    /// 设置RoleToUrlDic
    /// </summary>
    public static void SetRoleToUrlDic(string roleID, string urlLink)
    {
        // Remove then Add overwrites an existing URL. A null roleID throws.
        if (roleToURLDic.ContainsKey(roleID))
        {
            roleToURLDic.Remove(roleID);
        }
        roleToURLDic.Add(roleID, urlLink);
    }

    /// <summary>
    /// 移除RoleToUrlDic中的Texture 使得他们重新获取地址认证
    /// </summary>
    public static void RemoveRoleUrlDic(string roleID)
    {
        if (roleToURLDic.ContainsKey(roleID))
        {
            roleToURLDic.Remove(roleID);
        }
    }



    public IEnumerator DoLoadPictureFromCacheOrDownload(string roleId, Action<LoaderVo> callback)
    {
        PictureUtils.PictureUtils pictureUtil = new PictureUtils.PictureUtils();

        // The false flag keeps this lookup apart from ThumbService, which passes true for the same
        // roleId.
        Texture2D pTexture = pictureUtil.TryGetPicture(roleId, false);
        if (pTexture != null)
            callback(new LoaderVo(pTexture, null, false));
        else
        {
            if (roleToURLDic.ContainsKey(roleId))
            {
                string url = roleToURLDic[roleId];
                var www = UnityWebRequest.GetTexture(url);
                // Waits until the request finishes before checking its error.
                yield return www.Send();
                if (string.IsNullOrEmpty(www.error))
                {
                    var tex = DownloadHandlerTexture.GetContent(www);
                    // A null texture, or one 10 pixels wide or narrower, is neither saved nor
                    // passed on, and the callback is not called in that case.
                    if (tex != null && tex.width > 10)
                    {
                        pictureUtil.SavePicture(roleId, false, tex);
                        callback(new LoaderVo(tex, null, false));
                    }
                }
                else
                {
                    callback(null);
                }
            }
            else
            {
                // Null tells the caller that the load failed, either through a network error here
                // or because no URL is registered.
                callback(null);
            }
        }
    }

    private void CreateLoader(string roleId, string key, string persistentPath, Action<LoaderVo> callback)
    {
        // One loader per persistentPath. A later request for the same path only joins the running
        // loader's handler list.
        if (!LeQueue.Instance.ContainsKey(persistentPath))
        {
            // The URL is the static base plus "/" plus key, so base "B" and key "k" give "B/k".
            var loader = LoaderFactory.CreateAvatarDownLoader(ZoneServerRequestDefine.StaticURL + "/" + key, persistentPath);
            loader.AddCallback2HandleList(callback);
            // HttpDownLoader runs this before its handler list, so the file is saved and cached
            // before queued callbacks see vo. It runs only on a successful download.
            loader.OnResult((vo) =>
            {
                try
                {
                    PhotoUtils.SaveTextureToPersistent(vo.texture, persistentPath);
                    string version = key;
                    PhotoUtils.WriteVersionInfo(null, version, roleId);
                }
                catch
                {
                    callback(null);
                    return;
                }
                // vo.text carries the persistentPath given to the loader, so that path is the
                // cache key.
                AddToCache(vo.text, vo.texture);
            });
            LeQueue.Instance.Add(persistentPath, loader);
        }
        else
        {
            LeQueue.Instance[persistentPath].AddCallback2HandleList(callback);
        }
    }


    public Texture2D TryGetTexture(string roleId, string name)
    {
        // The cache key is the same file path that LoadLocalFile reads below.
        string filePath = PhotoUtils.PictureFilePath(roleId, name);
        if (mCache.ContainsKey(filePath))
        {
            Texture2D cacheTex = (Texture2D)mCache[filePath].Target;
            // A collected target reads as null. Its entry is removed so the file can be reloaded
            // and cached again.
            if (cacheTex == null)
            {
                mCache.Remove(filePath);
            }
            else
            {
                return cacheTex;
            }
        }

        Texture2D localTexture = PhotoUtils.LoadLocalFile(filePath);

        if (localTexture != null)
        {
            AddToCache(filePath, localTexture);
        }
        return localTexture;
    }

    private void AddToCache(string path, Texture2D texture)
    {
        Debug.logger.Log("加入" + path);
        // Dictionary.Add throws if the path is already a key.
        mCache.Add(path, new WeakReference(texture));
        if (!roles.Contains(path))
        {
            roles.Add(path);
        }
    }
}
