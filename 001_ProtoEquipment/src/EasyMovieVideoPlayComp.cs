/*
 * Plays a looping video on this GameObject through MediaPlayerCtrl, caching the file on disk
 * first. Awake prepares the player and any UITexture, and each OnEnable calls PlayVideo with
 * mVideoName. PlayVideo plays a cached copy under persistentDataPath/Videos, or it first loads the
 * bytes from a bundle and writes them there. When the player signals ready, the UITexture is
 * briefly hidden and shown again.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;
using Albenor.Commons;
using Albenor.Commons.Bundles;
using Albenor.Commons.Execution;
using Albenor;

public class EasyMovieVideoPlayComp : MonoBehaviour
{
    /// <summary>
    /// Name of the video to play.
    /// </summary>
    public string mVideoName;

    /// <summary>
    /// Reference to the media player, usually the MediaPlayerCtrl of the gameObject.
    /// </summary>
    private MediaPlayerCtrl mMediaPlayerCtrl;

    private void Awake()
    {
        mMediaPlayerCtrl = SteinGeneralUtils.EnsureComponent<MediaPlayerCtrl>(gameObject);
        mMediaPlayerCtrl.OnReady += OnReady;
        // The player stays disabled until PlayVideo has a file to load; it is enabled just before
        // Load.
        mMediaPlayerCtrl.enabled = false;
        mMediaPlayerCtrl.m_bLoop = true;
        mMediaPlayerCtrl.m_TargetMaterial = new GameObject[1] { gameObject };
        if (GetComponent<UITexture>() != null)
        {
            if (GetComponent<UITexture>().material == null)
            {
                GetComponent<UITexture>().material = new Material(Shader.Find("Unlit/Transparent Colored"));
            }
            // A height of -1 starting at y 1 flips the texture vertically.
            GetComponent<UITexture>().uvRect = new Rect(0, 1, 1, -1);
        }
    }

    private void OnEnable()
    {
        PlayVideo(mVideoName);
    }



    private void OnDestroy()
    {
        // Removes the handler added in Awake so the player no longer calls OnReady on this
        // destroyed component.
        mMediaPlayerCtrl.OnReady -= OnReady;
    }

    public void  PlayVideo(string videoName)
    {
        // Null or empty names, including an unset mVideoName, skip playback.
        if (string.IsNullOrEmpty(videoName))
        {
            return;
        }
        string directoryPath = Application.persistentDataPath+ "/Videos";
        string filePath = directoryPath + "/" + videoName + ".mp4";

        // 下载视频到本地
        DirectoryInfo rDir = new DirectoryInfo(directoryPath);
        if (!rDir.Exists)
        {
            Directory.CreateDirectory(directoryPath);
        }

        // Only a missing file triggers the bundle load; an existing file, even one written by an
        // earlier run, is played directly.
        if (!File.Exists(filePath))
        {
            // 加载资源视频
            IAsyncResult<TextAsset> br = BundleResources.GetResources().LoadAssetAsync<TextAsset>(SteinResType.Video.ToString() + "/" + videoName);

            br.OnCallback(delegate (IAsyncResult<TextAsset> res)
            {
                if (!string.IsNullOrEmpty(res.Error))
                {
                    Debug.LogWarningFormat("load video {0}.Error：{1}", videoName, br.Error);
                    return;
                }

                TextAsset result = res.Result;
                // On a load error this point is never reached, so nothing is written and the
                // player stays disabled.
                File.WriteAllBytes(filePath, result.bytes);
                mMediaPlayerCtrl.enabled = true;
                mMediaPlayerCtrl.Load(videoName);
                mMediaPlayerCtrl.Play();
            });
        }
        else
        {
            mMediaPlayerCtrl.enabled = true;
            mMediaPlayerCtrl.Load(videoName);
            mMediaPlayerCtrl.Play();
        }
    }

    private void OnReady()
    {
        if (GetComponent<UITexture>() != null)
        {
            Executors.RunOnCoroutineNoReturn(DelayActive());
        }
    }

    public IEnumerator DelayActive()
    { 
        // Disables the texture for 0.1 s, then enables it again.
        GetComponent<UITexture>().enabled = false;
        yield return new WaitForSeconds(0.1f);
        GetComponent<UITexture>().enabled = true;
    }
}
