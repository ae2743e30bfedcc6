/*
 * Opens the photo album on Android by calling the activity's OpenPhoto method with the persistent
 * data path and the name given to SetData.
 */
using UnityEngine;

public class AndroidAdapter : IOpenPhotoAdapter
{
    string name;
    public AndroidAdapter()
    {

    }

    public void OpenPhotoAlbum()
    {
        AndroidCommon.CallAndroid("OpenPhoto", Application.persistentDataPath, name);
    }

    public void SetData(params string[] strs)
    {
        if (strs != null && strs.Length > 0)
        {
            name = strs[0];
        }
    }
}
