/*
 * Loads role body thumbnails in the same way as AvatarService. A saved picture is tried first.
 * Otherwise a URL is taken from this class's static map, or derived from AvatarService's avatar
 * URL, and the download is saved and handed to the callback. CreateLoader shares one thumbnail
 * HttpDownLoader per path through LeQueue and fills a strong texture cache. TryGetTexture reads
 * that cache before falling back to the local file. Dispose, or the finalizer, destroys the cached
 * textures on the main thread.
 */
using UnityEngine;
using System.Collections;
using Albenor.Commons.Execution;
using System.Collections.Generic;
using System;
using UnityEngine.Networking;

public class ThumbService : IDisposable
{
    public const string BODY_DEFINE = "body";

    /// <summary>
    /// Static, so all instances share it. GetRoleToURLDic checks it before AvatarService's map.
    /// </summary>
    private static Dictionary<string, string> roleToURLDic = new Dictionary<string, string>();

    public ThumbService()
    {

    }

    public void LoadPictureFromCacheOrDownload(string roleId, Action<LoaderVo> callback)
    {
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

    string GetRoleToURLDic(string roleID)
    {
        string result = string.Empty;
        if (roleToURLDic.ContainsKey(roleID))
        {
            result = roleToURLDic[roleID];
        }

        // The fallback applies only when this map gives no non-empty URL.
        if (string.IsNullOrEmpty(result) && AvatarService.roleToURLDic != null && AvatarService.roleToURLDic.ContainsKey(roleID))
        {
            var picUrl = AvatarService.roleToURLDic[roleID];
            if (!string.IsNullOrEmpty(picUrl))
            {
                // Cuts the avatar URL at its last '/', so "a/b/c.jpg" becomes "a/b", and passes
                // that to GetSDKPicURL. A URL with no '/' makes LastIndexOf return -1, and
                // Substring then throws.
                result = CommonTools.GetSDKPicURL(picUrl.Substring(0, picUrl.LastIndexOf('/')), false);
            }
        }

        return result;
    }

    public IEnumerator DoLoadPictureFromCacheOrDownload(string roleId, Action<LoaderVo> callback)
    {
        PictureUtils.PictureUtils pictureUtil = new PictureUtils.PictureUtils();

        Texture2D pTexture = pictureUtil.TryGetPicture(roleId, true);
        if (pTexture != null)
            callback(new LoaderVo(pTexture, null, false));
        else
        {
            if (!string.IsNullOrEmpty(GetRoleToURLDic(roleId)))
            {
                string url = GetRoleToURLDic(roleId);
                var www = UnityWebRequest.GetTexture(url);
                yield return www.Send();
                // A fixed three-second wait follows every finished request, whether it succeeded
                // or failed, before the error is checked.
                yield return new WaitForSeconds(3f);
                if (string.IsNullOrEmpty(www.error))
                {
                    var tex = DownloadHandlerTexture.GetContent(www);
                    // A null texture, or one 10 pixels wide or narrower, is neither saved nor
                    // passed on, and the callback is not called in that case.
                    if (tex != null && tex.width > 10)
                    {
                        pictureUtil.SavePicture(roleId, true, tex);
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
                callback(null);
            }
        }
    }

    private void CreateLoader(string roleId, string key, string path, Action<LoaderVo> callback)
    {
        if (!LeQueue.Instance.ContainsKey(path))
        {
            // The thumb downloader scales the texture before OnResult receives it.
            var loader = LoaderFactory.CreateThumbDownLoader(ZoneServerRequestDefine.StaticURL + "/" + key,path);
            loader.AddCallback2HandleList(callback);
            loader.OnResult((vo) =>
            {
                try
                {
                    // vo.text is the path given to the loader, so the texture is saved to that
                    // same path.
                    PhotoUtils.SaveTextureToPersistent(vo.texture, vo.text);
                    PhotoUtils.WriteVersionInfo(key, null, roleId.ToString());
                }
                catch
                {
                    callback(new LoaderVo(null, null, false));
                    return;
                }
                // Dictionary.Add throws if this path is already cached.
                mCache.Add(vo.text, vo.texture);
            });
            LeQueue.Instance.Add(path, loader);
        }
        else
        {
            LeQueue.Instance[path].AddCallback2HandleList(callback);
        }
    }


    /// <summary>
    /// Holds strong references, unlike AvatarService's weak cache, so textures stay alive until
    /// Dispose destroys them. The null check below catches textures destroyed elsewhere, because
    /// Unity compares destroyed objects as null.
    /// </summary>
    Dictionary<string, Texture2D> mCache = new Dictionary<string, Texture2D>();
    public Texture2D TryGetTexture(string roleId, string name)
    {
        string filePath = PhotoUtils.PictureFilePath(roleId, name);
        if (mCache.ContainsKey(filePath))
        {
            Texture2D cacheTex = mCache[filePath];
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
            mCache.Add(filePath, localTexture);
        }
        return localTexture;
    }

    /// <summary>
    /// 移除立绘下载队列中的缓存
    /// </summary>
    public void RemoveBodyPictureForDownLoaderQueue()
    {
        // Builds the same path form that TryGetTexture uses, for the current player's body.jpg.
        // Only the queue entry is dropped, so a later CreateLoader for this path starts a new
        // loader.
        string path = PhotoUtils.PictureFilePath(RoleCharacter.GetInstance().RolePlayer.RoleId, "body.jpg");
        if (LeQueue.Instance.ContainsKey(path))
        {
            LeQueue.Instance.Remove(path);
        }
    }

    public void Dispose()
    {
        Dispose(true);
    }

    private void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Only an explicit Dispose suppresses finalization.
            GC.SuppressFinalize(this);
        }
        // Destroying Unity objects is moved to the main thread, because a finalizer runs on
        // another thread.
        Executors.RunOnMainThread(() =>
        {
            foreach (var item in mCache)
            {
                UnityEngine.Object.Destroy(item.Value);
            }

            // Runs inside the main-thread action, after every cached texture has been destroyed.
            mCache.Clear();
        }, false);
    }

    ~ThumbService()
    {
        Dispose(false);
    }
}
