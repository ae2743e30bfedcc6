/*
 * Item-text form with one lazily created instance; GetInstance creates it on the first call and
 * then returns that object.
 */
using UnityEngine;

public class GameItemLangDataForm : GameLangDataForm {

    private static GameItemLangDataForm _instance;

    private GameItemLangDataForm()
    {
    }

    public static new GameItemLangDataForm GetInstance()
    {
        if(_instance==null)
        {
            _instance=new GameItemLangDataForm();
        }
        return _instance;
    }
}
