/*
 * Chapter-text form with one lazily created instance: GetInstance builds it on the first call and
 * returns it afterwards.
 */
using UnityEngine;

public class GameChapterLangDataForm : GameLangDataForm {

    private static GameChapterLangDataForm _instance;

    private GameChapterLangDataForm()
    {
    }

    public static new GameChapterLangDataForm GetInstance()
    {
        if(_instance==null)
        {
            _instance=new GameChapterLangDataForm();
        }
        return _instance;
    }
}
