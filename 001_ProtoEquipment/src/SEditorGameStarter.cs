/*
 * Starts the game in the editor with quality level 6, a fixed 1920x1080 device resolution and
 * virtual joystick input; Setup calls SetupDebugTools, which does nothing.
 */
using UnityEngine;
using Ionic.Zlib;
using Ionic.Zip;

public class SEditorGameStarter : SGameStarterBase
{
    public SEditorGameStarter()
    {

    }

    #region Public Functions
    public override void Setup()
    {
        SetupDebugTools();
    }

    public override void Start()
    {
        QualitySettings.SetQualityLevel(6, true);
        ResolutionHelper.SetDeviceResolution(1920, 1080);
        SteinInputManager.GetInstance().SetInputType(SteinInputDevice.VirtualJoystick);

        StartGame(new GameStartParam());
    }
    #endregion


        #region Private Functions
    void SetupDebugTools()
    {
    }
    #endregion
}
