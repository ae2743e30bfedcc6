/*
 * Hero-text form with one lazily created instance; GetInstance creates it on the first call and
 * then returns that object.
 */
using UnityEngine;

public class GameHeroLangDataForm : GameLangDataForm {

    private static GameHeroLangDataForm _instance;

    private GameHeroLangDataForm()
    {
    }

    public static new GameHeroLangDataForm GetInstance()
    {
        if(_instance==null)
        {
            _instance=new GameHeroLangDataForm();
        }
        return _instance;
    }
}
