/*
 * Runs the Android launch sequence: after a splash delay it rejects low-spec devices, requests
 * expansion OBB files when absent, then either opens the main menu directly or plays an intro
 * video. Video end, the skip button and a double tap all funnel into Cut, which fades to black,
 * swaps in the main menu, fades back and enables SteinGameEntry before destroying this launcher.
 */
using Albenor;
using System;
using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Video;

public class CGLauncher : MonoBehaviour 
{
    public GameObject mainMenu;

    public GameObject entryObject;

    public GameObject cameraGo;

    public UIButton skipButton;

    public VideoPlayer videoPlayer;
  
    public UITexture blackScreen;

    public UITexture whiteScreen;

    public UILabel nonsupport;

    public UITexture viSplash;

    /// <summary>
    /// In seconds; DoCut divides by these, so the Range floor keeps the divisor nonzero.
    /// </summary>
    [Range(0.3f, 2f)]
    public float fadeOutDuration = 0.5f;

    [Range(0.3f, 2f)]
    public float fadeInDuration = 0.5f;

    /// <summary>
    /// Time of the previous mouse press, for double-tap detection in Update.
    /// </summary>
    private float lastTime;

    /// <summary>
    /// Set once by Cut so the fade and handoff run only one time.
    /// </summary>
    private bool isCutting;

    /// <summary>
    /// True from playback start until Stop; Update ignores input otherwise.
    /// </summary>
    private bool isPlaying;

    private IGooglePlayObbDownloader m_obbDownloader;

    /// <summary>
    /// When set, OnGUI draws a retry button that restarts the Start coroutine.
    /// </summary>
    private bool showFetchBtn = false;

    private void Awake()
    {
        if (nonsupport != null)
            nonsupport.text = R.Str("launch.support_check.memory.prompt");
        if(viSplash != null)
        {
            viSplash.gameObject.SetActive(true);
            if(SteinResourceManager.GetInstance().IsViVersion)
            {
                viSplash.mainTexture = Resources.Load("SplashAndIcon/SplashVI") as Texture2D;
            }
        }

        m_obbDownloader  = GooglePlayObbDownloadManager.GetGooglePlayObbDownloader();
        //不同平台设置不同key

        if (SteinResourceManager.GetInstance().IsViVersion)
        {
            m_obbDownloader.PublicKey = "YOUR_VI_VERSION_LICENSE_PUBLIC_KEY";
        }
        else
        {
            m_obbDownloader.PublicKey = "YOUR_MAIN_VERSION_LICENSE_PUBLIC_KEY";
        }

    }
    
    /// <summary>
    /// Clears the flag to hide the button, then reruns the launch checks.
    /// </summary>
    void OnGUI() { 
        if(showFetchBtn){
            if (GUI.Button(new Rect(Screen.width/2-200, Screen.height/2-100, 400, 200), "Try Again")) { 
               showFetchBtn = false;
               StartCoroutine(Start());
            }
        }
    }
    
    /// <summary>
    /// Unity starts this coroutine; OnGUI may start it again after an OBB fetch.
    /// </summary>
    private IEnumerator Start()
	{
		yield return new WaitForSeconds(2.5f);
        if(viSplash != null)
		{
			viSplash.gameObject.SetActive(false);
		}
        // Low memory, API level below 19, or a listed model shows the unsupported prompt for eight
        // seconds, then quits.
        int memorySize = MemoryInfoUtil.getTotalMemory();
        if (memorySize < 1500 || AndroidVersionUtil.GetAndroidLevel() < 19 || Regex.IsMatch(SystemInfo.deviceModel, "(SCL-TL00)|(CAM-TL00)",RegexOptions.IgnoreCase))
		{
			if(nonsupport!=null)
			{
				nonsupport.gameObject.SetActive (true);
			}
			yield return new WaitForSeconds(8);
			Application.Quit ();
			yield break;
		}

        
		// If neither main nor patch OBB exists, the fetch starts, the retry button appears and the
		// sequence stops.
		if(!AndroidFileUtil.Exists("application.properties.txt")&&GooglePlayObbDownloadManager.IsDownloaderAvailable())
		{
		    string expPath = m_obbDownloader.GetExpansionFilePath();
		    if (expPath == null)
		    {
		    	Debug.LogError(" storage is not available!");
		    	yield break;
		    }

		    string mainPath = m_obbDownloader.GetMainOBBPath();
		    string patchPath = m_obbDownloader.GetPatchOBBPath();

		    // Paths are logged relative to the expansion directory by cutting off its prefix.
		    Debug.LogWarning("Main = ..." + (mainPath == null ? " NOT AVAILABLE" : mainPath.Substring(expPath.Length)));
		    Debug.LogWarning("Patch = ..." + (patchPath == null ? " NOT AVAILABLE" : patchPath.Substring(expPath.Length)));

		    if (mainPath == null && patchPath == null)
		    {
		    	showFetchBtn = true;
		        m_obbDownloader.FetchOBB();
		        yield break;
		    }
		    
		}
		string emulatorName = SystemInfo.deviceName; 
		string deviceModel = SystemInfo.deviceModel;
		int level = AndroidVersionUtil.GetAndroidLevel();
		// These devices and API levels below 21 skip the video.
		if(Regex.IsMatch(emulatorName,"(TENCENT)|(H950)", RegexOptions.IgnoreCase)||Regex.IsMatch(deviceModel,"(TENCENT)|(H950)",RegexOptions.IgnoreCase)||level<21)
		{
			mainMenu.SetActive(true);
			SteinGameEntry entry = entryObject.GetComponent<SteinGameEntry>();
			entry.enabled = true;
			Destroy(cameraGo);
			gameObject.SetActive(false);
			Destroy(gameObject);
		}
		else
		{
			cameraGo.SetActive(true);
			skipButton.gameObject.SetActive(true);
            videoPlayer.source = VideoSource.Url;
            videoPlayer.url = Application.streamingAssetsPath + "/Video/cg.mp4" ;
            // Wider than 16:9 fits by height: 2340x1080 gives about 2.17, above 1.78, so
            // FitVertically.
            if (Screen.width * 1.0f / Screen.height > 16.0f / 9.0f)
                videoPlayer.aspectRatio = VideoAspectRatio.FitVertically;
            else
                videoPlayer.aspectRatio = VideoAspectRatio.FitHorizontally;
			videoPlayer.loopPointReached += this.OnLoopPointReached;
			UIEventListener.Get(skipButton.gameObject).onClick += OnSkip;
			videoPlayer.prepareCompleted += OnVideoPlayerPrepareCompleted;
			// Playback starts only in the prepare callback, which also sets isPlaying.
			videoPlayer.Prepare();
		}
	}

	private void OnVideoPlayerPrepareCompleted(VideoPlayer source)
	{
		// Unsubscribes so this start-up runs once.
		videoPlayer.prepareCompleted -= OnVideoPlayerPrepareCompleted;
		isPlaying = true;
		videoPlayer.Play();
		string[] reportSDKEventParams = { "10", "20", string.Empty };
		SDKConnecterRoot.CallSDKEvent(reportSDKEventParams);
	}

	/// <summary>
	/// Detaching the skip and loop-end handlers stops further Cut requests.
	/// </summary>
	private void Stop()
	{
		isPlaying = false;
		UIEventListener.Get(skipButton.gameObject).onClick -= OnSkip;
		videoPlayer.loopPointReached -= this.OnLoopPointReached;
		videoPlayer.Stop();
		videoPlayer.gameObject.SetActive(false);
		skipButton.gameObject.SetActive(false);
		cameraGo.SetActive(false);
	}

	protected virtual void OnLoopPointReached(VideoPlayer videoPlayer)
	{
		Cut();
	}

	protected virtual void OnSkip(GameObject go)
	{
		Cut();

		string[] reportSDKEventParams = { "10", "21", string.Empty };
		SDKConnecterRoot.CallSDKEvent(reportSDKEventParams);
	}

	private void Update()
	{
		if (isPlaying == false)
			return;

		// Presses at 3.00 and 3.15 differ by 0.15, under 0.2, so Cut runs; lastTime updates on
		// every press.
		if (Input.GetMouseButtonDown(0))
		{
			if (Time.time - lastTime < 0.2f)
			{
				// Exceptions from the cut or the SDK report are logged so Update keeps running.
				try
				{
					Cut();
					string[] reportSDKEventParams = { "10", "21", string.Empty };
					SDKConnecterRoot.CallSDKEvent(reportSDKEventParams);
				}
				catch (Exception e)
				{
					Debug.LogFormat("{0}", e);
				}
			}
			lastTime = Time.time;
		}
	}

	private IEnumerator DoSplash()
	{
		whiteScreen.gameObject.SetActive(true);

		yield return null;

		float delta = 1.0f;
		float alpha = 0.0f;
		Color color = new Color(1.0f, 1.0f, 1.0f, alpha);
		whiteScreen.color = color;
		while (color.a < 1.0f)
		{
			alpha += delta * Time.deltaTime;
			if (alpha > 1.0f)
				alpha = 1.0f;
			color.a = alpha;
			whiteScreen.color = color;
			yield return null;
		}

		yield return new WaitForSeconds(0.5f);

		delta = -1.25f;
		while (color.a > 0.2f)
		{
			alpha += delta * Time.deltaTime;
			if (alpha < 0.0f)
				alpha = 0.0f;
			color.a = alpha;
			whiteScreen.color = color;
			yield return null;
		}

		whiteScreen.gameObject.SetActive(false);
	}

	private void Cut()
	{
		// Loop end, skip and double tap all call here; only the first starts DoCut.
		if (isCutting)
			return;
		isCutting = true;
		StartCoroutine(DoCut());
	}

	private IEnumerator DoCut()
	{
		float startTime = Time.realtimeSinceStartup;
		blackScreen.gameObject.SetActive(true);
		
		// With fadeOutDuration 0.5, alpha rises 2 per second, reaching full black in about 0.5 s.
		float delta = 1.0f / fadeOutDuration;
		float alpha = 0.0f;
		Color color = new Color(1.0f, 1.0f, 1.0f, alpha);
		blackScreen.color = color;
		while (blackScreen.color.a < 1.0f)
		{
			alpha += delta * Time.deltaTime;
			if (alpha > 1.0f)
				alpha = 1.0f;
			color.a = alpha;
			blackScreen.color = color;
			yield return null;
		}
		
		// The menu swap and video stop happen while the screen is fully black.
		mainMenu.SetActive(true);
		Stop();
		delta = -1.0f / fadeInDuration;
		while (blackScreen.color.a > 0.0f)
		{
			alpha += delta * Time.deltaTime;
			if (alpha < 0.0f)
				alpha = 0.0f;
			color.a = alpha;
			blackScreen.color = color;
			yield return null;
		}
		// Handoff only after the fade in finishes.
		SteinGameEntry entry = entryObject.GetComponent<SteinGameEntry>();
		entry.enabled = true ;
		Destroy(cameraGo);
		gameObject.SetActive(false);
		Destroy(gameObject);
	}
}
