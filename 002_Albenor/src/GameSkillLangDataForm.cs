/*
 * Skill-text form with one lazily created instance; GetInstance creates it on the first call and
 * then returns that object.
 */
using UnityEngine;

public class GameSkillLangDataForm : GameLangDataForm {

    private static GameSkillLangDataForm _instance;

    private GameSkillLangDataForm()
    {
    }

    public static new GameSkillLangDataForm GetInstance()
    {
        if(_instance==null)
        {
            _instance=new GameSkillLangDataForm();
        }
        return _instance;
    }
}
