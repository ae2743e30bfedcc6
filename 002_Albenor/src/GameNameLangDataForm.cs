/*
 * Name-text form with one lazily created instance; GetInstance builds it on first use and returns
 * it later.
 */
using UnityEngine;

public class GameNameLangDataForm : GameLangDataForm {

    private static GameNameLangDataForm _instance;

    private GameNameLangDataForm()
    {}

    public static GameNameLangDataForm GetInstance()
    {
        if(_instance==null)
        {
            _instance=new GameNameLangDataForm();
        }
        return _instance;
    }
}
