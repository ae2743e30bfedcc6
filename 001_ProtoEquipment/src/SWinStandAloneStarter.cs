/*
 * Starts the Windows standalone game with quality level 6, a 1280x720 device resolution and
 * virtual joystick input, passing the parsed command line to StartGame.
 */
using System;

using UnityEngine;

public class SWinStandAloneStarter : SGameStarterBase
{

    #region Public Functions
    public override void Setup()
    {
        SetupWindows();
    }

    public override void Start()
    {
        QualitySettings.SetQualityLevel(6, true);
        ResolutionHelper.SetDeviceResolution(1280, 720);
        SteinInputManager.GetInstance().SetInputType(SteinInputDevice.VirtualJoystick);

        StartGame(ParseCommandLine(Environment.GetCommandLineArgs()));
    }

    #endregion

    #region Private Functions

    private void SetupWindows()
    {
    }
    #endregion

    private GameStartParam ParseCommandLine(String[] commandLineParams)
    {
        // The first argument is the program path, so Length > 1 means extra arguments were given;
        // both branches return an empty GameStartParam.
        if (commandLineParams != null && commandLineParams.Length > 1)
        {
            return new GameStartParam();
        }
        else
        {
            return new GameStartParam();
        }
    }
}
