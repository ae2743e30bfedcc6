/*
 * Plot-text form with one lazily created instance; GetInstance creates it on the first call and
 * then returns that object.
 */
using UnityEngine;

public class GamePlotLangDataForm : GameLangDataForm {

    private static GamePlotLangDataForm _instance;

    private GamePlotLangDataForm()
    {
    }

    public static new GamePlotLangDataForm GetInstance()
    {
        if(_instance==null)
        {
            _instance=new GamePlotLangDataForm();
        }
        return _instance;
    }
}
