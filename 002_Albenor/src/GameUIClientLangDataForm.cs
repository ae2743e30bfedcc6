/*
 * Client UI text form with one lazily created instance; GetInstance creates it on the first call
 * and then returns that object.
 */
using UnityEngine;

public class GameUIClientLangDataForm : GameLangDataForm {

    private static GameUIClientLangDataForm _instance;

    private GameUIClientLangDataForm()
    {
    }

    public static new GameUIClientLangDataForm GetInstance()
    {
        if(_instance==null)
        {
            _instance=new GameUIClientLangDataForm();
        }
        return _instance;
    }
}
