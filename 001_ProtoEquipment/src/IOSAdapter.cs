/*
 * iOS photo-album adapter that keeps the first SetData string as a name and declares the native
 * OpenPhoto entry point.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class IOSAdapter : IOpenPhotoAdapter
{
    string name;

    [DllImport("__Internal")]
    public static extern void OpenPhoto(string acceptName, string ex);
    public IOSAdapter()
    {

    }
    public void SetData(params string[] strs)
    {
        if (strs != null && strs.Length > 0)
        {
            name = strs[0];
        }
    }

    public void OpenPhotoAlbum()
    {
    }
}
