/*
 * Declares a native iOS photo-saving entry point next to a static helper.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class IOSCommon
{
    [DllImport("__Internal")]
    private static extern void _SavePhoto(string path);

    public IOSCommon()
    {

    }

    public static void SavePhotoToIoss(string path)
    {
    }

}
