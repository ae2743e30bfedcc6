/*
 * Starts the game on Android. It logs Application.genuine and device details, sets quality level
 * 5, sets the device resolution, selects virtual joystick input and calls StartGame. It also holds
 * a handler that appends exception logs to a file once RegistExceptionLog has hooked it up.
 */
using System;
using System.IO;

using UnityEngine;
using Ionic.Zlib;
using Ionic.Zip;

public class SAndroidGameStarter:SGameStarterBase
{
    #region Variant

    #endregion

    #region Public Functions
    public override void Setup()
    {
    }

    public override void Start()
    {
        AntiPiracy();

        CollectDeviceInfo();

        QualitySettings.SetQualityLevel(5, true);

        if (Application.platform == RuntimePlatform.Android)
        {
            try
            {
                // 获取安卓本地分辨率
                string resolution = AndroidCommon.GetAndroidResolution();

                // 格式化解析本地分辨率
                string[] wh = resolution.Split('/');
                // The string is expected as "width/height", so "1080/1920" gives width 1080 and
                // height 1920.
                int width = int.Parse(wh[0]);
                int height = int.Parse(wh[1]);

                ResolutionHelper.SetDeviceResolution(width, height);
            }
            catch (Exception)
            {
                // Any failure above, such as a missing "/" or a non-numeric part, falls back to
                // Screen.currentResolution.
                ResolutionHelper.SetDeviceResolution(Screen.currentResolution.width, Screen.currentResolution.height);
            }
        }
        else
        {
            ResolutionHelper.SetDeviceResolution(Screen.currentResolution.width, Screen.currentResolution.height);
        }

        SteinInputManager.GetInstance().SetInputType(SteinInputDevice.VirtualJoystick);

		StartGame( new GameStartParam());
    }

    #endregion

    #region Protected Functions
    protected void AntiPiracy()
    {
        SLog.Log("Application.genuine", "[" + Application.genuine + "]");
    }

	protected void CollectDeviceInfo()
	{
		string modleString = StringUtil.ReplaceNonvisibleCharacters(SystemInfo.deviceModel);
		string nameString= SystemInfo.deviceName;
		DeviceType dType = SystemInfo.deviceType;
		int sysMemSize = SystemInfo.systemMemorySize;
		int gpMemSize = SystemInfo.graphicsMemorySize;
		Debug.Log("deviceModle[" + modleString + "]deviceName[" + nameString + "]deviceType[" + dType + "]systemMemSize[" + sysMemSize + "]graphicsMemSize[" + gpMemSize + "]");
	}
	#endregion

	#region Private Functions



	void RegistExceptionLog() {
		Application.logMessageReceived += HandleException;

		// The file in persistentDataPath is opened anew, replacing earlier content; AutoFlush
		// writes each line straight to disk.
		_writer = new StreamWriter(Path.Combine(Application.persistentDataPath, "unity_exceptions.txt"));
		_writer.AutoFlush = true;
	}

    void HandleException ( string condition , string stackTrace , LogType type )
	{
		// Only LogType.Exception messages are written; errors, warnings and plain logs are
		// ignored.
		if( type == LogType.Exception )
		{
			_writer.WriteLine( "{0}: {1}\n{2}", type, condition, stackTrace);
		}
    }
	private StreamWriter _writer;
	#endregion
}
