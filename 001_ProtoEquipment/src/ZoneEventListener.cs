/*
 * Holds static hooks that other code subscribes to for photo and head-picture changes.
 */
using PictureUtils;

using Albenor.Commons.Bundles;
using Albenor.Commons.Asynchronous;


using UnityEngine;

public static class ZoneEventListener
{
    public static ChangePhotoHander UpdatePhotoEvent;
    public static UploadPhotoHander UpdateHeadEvent;
    public static void InvokeUpdatePhoto()
    {
        if (UpdatePhotoEvent != null)
        {
            UpdatePhotoEvent();
        }
    }
    public static void InvokeUpdateHead(UpLoadInfo info)
    {
        // IsUseRoleCache is cleared for this load and set back only inside the callback.
        // UpdateHeadEvent fires only when a texture arrived, after the asset bundle is unloaded.
        AvatarService.Instance.IsUseRoleCache = false;
        AvatarService.Instance.LoadPictureFromCacheOrDownload(
            RoleCharacter.GetInstance().RolePlayer.RoleId, vo =>
            {
                AvatarService.Instance.IsUseRoleCache = true;
                if ( vo != null && vo.texture != null)
                {
                    BundleResources.GetResources().UnloadAssetBundle();
                    if (UpdateHeadEvent != null)
                    {
                        UpdateHeadEvent(info, vo.texture);
                    }

                }
            });
    }
}
