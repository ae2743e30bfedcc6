/*
 * Plays a sound by id or name. It loads the clip asynchronously from bundles and starts playback
 * when the load returns.
 */
using Albenor.Commons.Bundles;
using UnityEngine;

public class CombatAudioPlayer : AAudioPlayer
{
    public void PlayAudio(int resId)
    {
        PlayAudio(resId.ToString());
    }

    public void PlayAudio(string resName)
    {
        if (string.IsNullOrEmpty(resName))
        {
            // This path and a load error both call PlayComplete, so each request ends in either
            // Play or PlayComplete.
            PlayComplete();
            return;
        }
        // For example, id 1005 loads the asset at Sounds + "/1005".
        var promise = BundleResources.GetResources().LoadAssetAsync<AudioClip>(SteinResType.Sounds + "/" + resName);
        promise.OnCallback(r =>
        {
            if (!string.IsNullOrEmpty(r.Error))
            {
                PlayComplete();
                Debug.LogWarningFormat("播放音乐 [{0}] 失败.Error：{1}", resName, r.Error);
                return;
            }
            source.clip = r.Result;
            Play();
        });        
    }
}
