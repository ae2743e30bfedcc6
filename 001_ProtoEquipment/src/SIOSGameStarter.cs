/*
 * Starts the game on iOS. It logs Application.genuine and device details, sets quality level 6,
 * selects virtual joystick input and calls StartGame. Unlike the Android starter, it sets no
 * device resolution.
 */
using UnityEngine;

public class SIOSGameStarter:SGameStarterBase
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

        QualitySettings.SetQualityLevel(6, true);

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
		// Non-visible characters in the model name are replaced before logging; the other values
		// are logged as returned.
		string modleString = StringUtil.ReplaceNonvisibleCharacters(SystemInfo.deviceModel);
		string nameString= SystemInfo.deviceName;
		DeviceType dType = SystemInfo.deviceType;
		int sysMemSize = SystemInfo.systemMemorySize;
		int gpMemSize = SystemInfo.graphicsMemorySize;
		Debug.Log("deviceModle[" + modleString + "]deviceName[" + nameString + "]deviceType[" + dType + "]systemMemSize[" + sysMemSize + "]graphicsMemSize[" + gpMemSize + "]");
	}
    #endregion

    #region Private Functions



    #endregion
}
