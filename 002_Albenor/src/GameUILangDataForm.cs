/*
 * UI text form with one lazily created instance, read by GameLangManager; GetInstance builds it on
 * first use.
 */
using UnityEngine;

public class GameUILangDataForm : GameLangDataForm {

    private static GameUILangDataForm _instance;

    private GameUILangDataForm()
    {
    }

    public static new GameUILangDataForm GetInstance()
    {
        if(_instance==null)
        {
            _instance=new GameUILangDataForm();
        }
        return _instance;
    }
}
