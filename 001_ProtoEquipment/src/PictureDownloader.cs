/*
 * Fetches a picture for an http or https URL and hands it to a callback, caching it on disk under
 * the URL's last path segment. GetTexture uses the cached file when it exists and the network URL
 * otherwise, running DownloadTexture as a coroutine. Only network downloads are saved back, as
 * PNG.
 */
using UnityEngine;
using System.Collections;
using System.IO;

using System.Text.RegularExpressions;
/// <summary>
/// 下载图片
/// </summary>
public class PictureDownloader
{
	/// <summary>
	/// 获取图片
	/// </summary>
	/// <param name="pUrl">图片地址</param>
	/// <param name="callback">返回图片</param>
	public static void GetTexture (string pUrl, System.Action<Texture2D> callback)
	{
		// A URL that is not http(s) gets a synchronous null callback, and no coroutine starts.
		if(!IsUrl(pUrl))
		{
			callback(null);
			return;
		}

		string url = GetPictureLocalURL(pUrl);
        
		Debug.LogWarning(url.ToString());
		if (File.Exists (url))
		{
			Albenor.Commons.Execution.Executors.RunOnCoroutineNoReturn(DownloadTexture("file://" + url, callback, true));
		} else {
			Albenor.Commons.Execution.Executors.RunOnCoroutineNoReturn(DownloadTexture(pUrl, callback, false));
		}
	}

	public static bool IsUrl(string str)
	{
		try
		{
			string pattern = "^http(s)?://";
			return Regex.IsMatch(str, pattern);
		}
		catch (System.Exception)
		{
			return false;
		}
	}

	/// <summary>
	/// 下载图片
	/// </summary>
	/// <returns>The texture.</returns>
	/// <param name="pUrl">图片地址</param>
	/// <param name="callback">下载完后的回调</param>
	private static IEnumerator DownloadTexture (string pUrl, System.Action<Texture2D> callback, bool isLocal)
	{
		UnityEngine.Networking.UnityWebRequest picWWW = UnityEngine.Networking.UnityWebRequest.GetTexture(pUrl);
		yield return picWWW.Send();
		while(!picWWW.isDone)
		{
			yield return new WaitForSeconds (0.5f);
		}
		if (string.IsNullOrEmpty(picWWW.error))
		{
			Texture2D texTemp = UnityEngine.Networking.DownloadHandlerTexture.GetContent(picWWW);
			// Textures 10 pixels wide or narrower count as failures. Each branch calls callback
			// once.
			if(texTemp!=null && texTemp.width > 10)
			{
				if (!isLocal)
				{
					string url = GetPictureLocalURL(pUrl);
					SavePicture(texTemp, url);
				}
				callback(texTemp);
			} else {
				callback(null);
			}
		} else {
			callback(null);
		}
	}

	private static void SavePicture (Texture2D pTexture, string pLocalUrl)
	{
		byte[] bytes = pTexture.EncodeToPNG ();
		File.WriteAllBytes (pLocalUrl, bytes);
	}

	/// <summary>
	/// 获取本地图片地址
	/// </summary>
	/// <returns>The picture local UR.</returns>
	/// <param name="pUrl">原有比较拗口的图片地址</param>
	private static string GetPictureLocalURL (string pUrl)
	{
		string tPath = string.Empty;
		// On any other platform tPath stays empty, so the result is "/" plus the file name. Two
		// URLs with the same last segment share one local file.
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
			tPath = Application.persistentDataPath;
		} else if (Application.platform == RuntimePlatform.WindowsPlayer) {
			tPath = Application.dataPath;
		} else if (Application.platform == RuntimePlatform.WindowsEditor) {
			tPath = Application.dataPath;
			tPath = tPath.Replace("/Assets", null);
		}

		string name = pUrl.Substring (pUrl.LastIndexOf ("/") + 1);
		return tPath + "/" + name;
	}
}
