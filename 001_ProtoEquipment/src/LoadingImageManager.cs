/*
 * Loads a texture asynchronously from bundle resources and puts it on a UITexture. The path is the
 * Texture resource type name plus the image name, for example "Texture/dl-2". In the callback, the
 * "dl-3" result is also kept in the static BG3, and callBack runs before the error check, so it
 * fires whether or not the load succeeded. On an error a warning is logged and the texture is not
 * assigned; a null ui also skips the assignment.
 */
using Albenor.Commons.Bundles;
using UnityEngine;



// 加载时候图片管理器

public class LoadingImageManager
{


    // 图片缓存

    public static Texture BG3;





    /// <summary>
    /// 讲介绍图片加载到UI中
    /// </summary>
    /// <param name="ui"></param>
    /// <param name="imageName"></param>
    /// <param name="callBack">加载完成回调处理</param>
    public static void ApplyBgTexture(UITexture ui, string imageName, System.Action callBack=null)
    {
        var getResultAry = BundleResources.GetResources().LoadAssetAsync<Texture>(SteinResType.Texture.ToString() + "/" + imageName);
        getResultAry.OnCallback((r) =>
        {
            if (imageName == "dl-3")
            {
                BG3 = r.Result;
            }

            if (callBack != null)
            {
                callBack();
            }


            if (!string.IsNullOrEmpty(r.Error))
            {
                Debug.LogWarningFormat("加载文理图 [{0}] 失败.Error：{1}", imageName, getResultAry.Error);
                return;
            }

            if (ui != null)
            {
                ui.mainTexture = r.Result;
            }
        });
    }

}
