/*
 * In a web player, Start calls the page function named WebStartFunctionName with
 * StartFunctionParam; elsewhere it does nothing, and it never calls StartGame.
 */
using UnityEngine;


public class SWebStarter : SGameStarterBase
{
    public string WebStartFunctionName;
    public object StartFunctionParam;

    #region Public Functions

    public override void Setup()
    {
    }

    public override void Start()
    {
        if (Application.isWebPlayer == true)
        {
            Application.ExternalCall(WebStartFunctionName, StartFunctionParam);
        }
    }
    #endregion

    #region Protected Functions

    #endregion

    #region Private Functions

    #endregion


}
