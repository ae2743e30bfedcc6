/*
 * Lets a UI pick a picture from the device album through an adapter, then size-check, crop and
 * upload it as the player's head image. OpenPhoto hands the adapter this GameObject's name, and
 * OnOpenPhotoReceipt forwards whatever content comes back to the handler set by
 * OnOpenReceiptCompletion. The caller then passes decoded bytes to UpLoad, which rejects anything
 * above TEXTURE_LIMIT_SIZE megabytes. It turns a GIF into its first frame, or other bytes into a
 * compressed texture, and lets checkCallback accept or refuse it. An accepted texture opens the
 * clip UI; the cropped result is JPG-encoded and posted to the zone server, a square head region
 * is requested on success, and then OnUpLoadFinish runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;
using Albenor.Commons.Asynchronous;

public class OpenPhotoComponent : MonoBehaviour
{
    /// <summary>
    /// Limit in megabytes: the byte count is divided by 1024 twice and compared with "greater
    /// than", so exactly 4 MB passes and 5,242,880 bytes (5.0) is rejected.
    /// </summary>
    public const int TEXTURE_LIMIT_SIZE = 4;

    /// <summary>
    /// Assigned by OnOpenReceiptCompletion and called with the raw receipt content from
    /// OnOpenPhotoReceipt.
    /// </summary>
    public System.Action<string> OpenReceiptHandler;
    public System.Action OnUpLoadFinish;

    /// <summary>
    /// Replaced with a new instance on every OpenPhoto call.
    /// </summary>
    private IOpenPhotoAdapter adapter;

    void OnDisable()
    {
        // Stopping coroutines started on this component also drops pending GIF decoding and server
        // request steps, so their callbacks do not run after disable.
        StopAllCoroutines();
    }

    /// <summary>
    /// 弹出 Android 和 iOS 原生相册
    /// </summary>
    public void OpenPhoto()
    {
        adapter = new AndroidAdapter();

        // The adapter's only data is this GameObject's name.
        adapter.SetData(new string[] { gameObject.name });

        adapter.OpenPhotoAlbum();
    }

    // 上传图片
    public void UpLoad(byte[] bytes, Func<Texture, bool> checkCallback)
    {
        // The check runs on the raw bytes before any decoding; an oversized picture shows an alert
        // naming the limit and nothing else starts.
        bool isBigPicture = CheckTextureSize(bytes);

        if (isBigPicture == true)
        {
            AlertHelper.Text(string.Format(ManualLangCommon.GetString(1000684), TEXTURE_LIMIT_SIZE), 3.0f);
            return;
        }

        // Continued in a coroutine because GIF decoding is itself a coroutine that must finish
        // first.
        StartCoroutine(DoGifAndUpLoad(bytes, checkCallback));
    }

    IEnumerator DoGifAndUpLoad(byte[] bytes, Func<Texture, bool> checkCallback)
    {
        AsyncResult<Texture2D> result = new AsyncResult<Texture2D>();

        // Waits until CheckGif has resolved the result: the first GIF frame, or null for non-GIF
        // bytes.
        yield return StartCoroutine(CheckGif(bytes, result));

        Texture2D tempTexture = null;

        if (result.Result != null)
        {
            tempTexture = result.Result;
        }
        else
        {
            // LoadImage resizes the texture to the image's own dimensions, so the 100x100 size
            // given here does not limit the picture.
            Texture2D _tempTexture = new Texture2D(100, 100, TextureFormat.ETC_RGB4, false);

            bool _result = _tempTexture.LoadImage(bytes);
            // Compress(false) compresses in memory at low quality; the LoadImage result is only
            // logged and the texture is passed on either way.
            _tempTexture.Compress(false);
            Debug.Log("runtime yasuo  " + _result);
            tempTexture = _tempTexture;
        }

        DoLoadLocalPictureAndUpLoad(tempTexture, checkCallback);
    }

    /// <summary>
    /// 加载本地图片
    /// </summary>
    void DoLoadLocalPictureAndUpLoad(Texture2D tempTexture, Func<Texture, bool> checkCallback)
    {
        // A null texture ends the flow with no UI change.
        if (tempTexture != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineZone.MODULE_ID, XBModuleDefine.DefineZone.UI_ZONE_UPLOAD_TIP);

            try
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineZone.MODULE_ID, XBModuleDefine.DefineZone.UI_ZONE_UPLOAD_TIP);

                // The caller's check decides whether the texture is usable, for example by its
                // pixel size; false closes the tip and stops here.
                bool isNormal = checkCallback(tempTexture);

                if (isNormal == true)
                {
                    ClipInfo clipInfo = new ClipInfo();

                    clipInfo.source = tempTexture;
                    // Initial crop frame of 178x238; ZoneClipArea takes the frame's fixed
                    // width/height ratio from these numbers.
                    clipInfo.defaultClipRect = new Rect(0, 0, 178, 238);
                    // Lets ZoneClipArea destroy the source texture once the crop is made or when
                    // it is disabled.
                    clipInfo.releasePicNow = true;

                    clipInfo.OnClipCompletion((tex2d) => {

                        if (tex2d != null)
                        {
                            // Width and height are captured now because the cropped texture is
                            // destroyed inside the upload callback.
                            int w = tex2d.width;
                            int h = tex2d.height;

                            byte[] UpBytes = tex2d.EncodeToJPG();

                            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineZone.MODULE_ID, XBModuleDefine.DefineZone.UI_ZONE_UPLOAD_TIP);

                            StartCoroutine(ZoneServerRequeset.PostUpLoadPicture(RoleCharacter.GetInstance().RolePlayer.RoleId, UpBytes, this, (r) => {

                                // The cropped texture is destroyed whatever the server answers.
                                GameObject.Destroy(tex2d);
                                UpBytes = null;

                                if (r == ZoneServerRequeset.EnumResult.SUCCESS)
                                {
                                    Vector2 size;

                                    // The head region is a square of the shorter side from the
                                    // origin: a 300x200 crop gives size (200, 200).
                                    if (w > h)
                                    {
                                        size = new Vector2(h, h);
                                    }
                                    else
                                    {
                                        size = new Vector2(w, w);
                                    }

                                    // The callback ignores isSuccess and closes the clip and tip
                                    // UIs before raising OnUpLoadFinish.
                                    StartCoroutine(ZoneServerRequeset.RequestSetNewHead(RoleCharacter.GetInstance().RolePlayer.RoleId, Vector2.zero, size, (isSuccess, ver) =>
                                    {
                                        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineZone.MODULE_ID, XBModuleDefine.DefineZone.UI_ZONE_CLIPPHOTO);
                                        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineZone.MODULE_ID, XBModuleDefine.DefineZone.UI_ZONE_UPLOAD_TIP);

                                        if (OnUpLoadFinish != null)
                                        {
                                            OnUpLoadFinish();
                                        }
                                    }));
                                }
                                else if (r == ZoneServerRequeset.EnumResult.FAIL || r == ZoneServerRequeset.EnumResult.TIMEOUT)
                                {
                                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineZone.MODULE_ID, XBModuleDefine.DefineZone.UI_ZONE_CLIPPHOTO);
                                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineZone.MODULE_ID, XBModuleDefine.DefineZone.UI_ZONE_UPLOAD_TIP);
                                }
                            }));
                        }
                    });

                    // The clip UI is opened only after its callback is set, because ZoneClipArea
                    // reads clipInfo in OnStart.
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineZone.MODULE_ID, XBModuleDefine.DefineZone.UI_ZONE_CLIPPHOTO, clipInfo);
                }
                else
                {
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineZone.MODULE_ID, XBModuleDefine.DefineZone.UI_ZONE_UPLOAD_TIP);
                }
            }
            catch
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineZone.MODULE_ID, XBModuleDefine.DefineZone.UI_ZONE_UPLOAD_TIP);
            }
        }
    }

    internal void OnOpenReceiptCompletion(Action<string> callback)
    {
        OpenReceiptHandler = callback;
    }

    internal void OnUpLoadCompletion(Action callback)
    {
        OnUpLoadFinish = callback;
    }

    /// <summary>
    /// ios 和 Android 回执方法,content中包含的是经过base64编码的图片字符串
    /// </summary>
    /// <param name="content"></param>
    public void OnOpenPhotoReceipt(string content)
    {
        if (OpenReceiptHandler != null)
        {
            OpenReceiptHandler(content);
        }
    }

    /// <summary>
    /// CheckTextFile inspects the bytes themselves to detect the format; only a GIF is decoded
    /// here.
    /// </summary>
    IEnumerator CheckGif(byte[] bytes, IPromise<Texture2D> promise)
    {
        FileExtension extension = PhotoUtils.CheckTextFile(bytes);

        if (extension == FileExtension.GIF)
        {
            yield return StartCoroutine(UniGif.GetTextureListCoroutine(bytes, (gifTexList, loopCount, width, height) =>
            {
                if (gifTexList != null && gifTexList.Count > 0)
                {
                    // Only frame 0 is kept; the textures of all later frames are destroyed and
                    // their references cleared to release memory.
                    UniGif.GifTexture texture = gifTexList[0];

                    if (texture.m_texture2d != null)
                    {
                        promise.SetResult(texture.m_texture2d);
                    }

                    for (int i = 1; i < gifTexList.Count; i++)
                    {
                        if (gifTexList[i] != null && gifTexList[i].m_texture2d != null)
                        {
                            GameObject.Destroy(gifTexList[i].m_texture2d);

                            gifTexList[i].m_texture2d = null;
                        }
                    }
                }
                else
                {
                    // An empty or null frame list rejects the promise.
                    promise.SetException("Null");
                }
            }, FilterMode.Bilinear, TextureWrapMode.Clamp, false));
        }
        else
        {
            // Non-GIF bytes resolve to null so the caller decodes them as a still image.
            promise.SetResult(null);
        }
    }

    bool CheckTextureSize(string path)
    {
        string tempPath = path.Replace("file://", string.Empty);
        FileInfo file = new FileInfo(tempPath);

        if (file.Exists == false)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1000685), 3.0f);
            return true;
        }

        double length = file.Length;
        double tempLength = (length / 1024) / 1024;

        return tempLength > TEXTURE_LIMIT_SIZE;
    }

    bool CheckTextureSize(byte[] bytes)
    {
        double length = bytes.Length;
        double tempLength = (length / 1024) / 1024;

        return tempLength > TEXTURE_LIMIT_SIZE;
    }

    /// <summary>
    /// Fits the texture to the screen height minus 50 pixels while keeping its aspect: a 400x800
    /// texture on a 1080-high screen has ratio 0.5, height 1030 and width 515.
    /// </summary>
    public static void UITextureGeometricSizeForScreen(Texture tex, UITexture uiTexture)
    {
        float texWidth = (float)tex.width / (float)tex.height;
        float texWidthHeight = texWidth * (Screen.height - 50);

        uiTexture.width = (int)texWidthHeight;
        uiTexture.height = Screen.height - 50; ;
        uiTexture.mainTexture = tex;
    }

    /// <summary>
    /// Makes the frame sprite 15 units larger than the texture in each dimension.
    /// </summary>
    public static void AdaptSpriteForTexture(UISprite sprite, UITexture texture)
    {
        sprite.width = texture.width + 15;
        sprite.height = texture.height + 15;
    }

    /// <summary>
    /// 时间转换
    /// </summary>
    /// <param name="t"></param>
    /// <returns></returns>
    public static string parseTimeSeconds(int t)
    {
        string str = string.Empty;

        if (t >= 86400)
        {
            int tempDay = Convert.ToInt16(t / 86400);

            str = string.Format(ManualLangCommon.GetString(1000686), tempDay);
        }
        else if (t >= 3600)
        {
            int tempHour = Convert.ToInt16(t / 3600);

            str = string.Format(ManualLangCommon.GetString(1000687), tempHour);
        }
        else if (t >= 60)
        {
            int tempMinute = Convert.ToInt16(t / 60);

            str = string.Format(ManualLangCommon.GetString(1000688), tempMinute);
        }
        else if (t >= 0)
        {
            int tempSecond = Convert.ToInt16(t);

            str = string.Format(ManualLangCommon.GetString(1000689), tempSecond);
        }

        return str;
    }
}
