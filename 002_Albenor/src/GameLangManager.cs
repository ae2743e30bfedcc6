/*
 * Single language manager holding the current game language and raising languageChangeEvt whenever
 * it changes. Startup registers the UI language file chosen by the current language's prefix, and
 * GetString reads UI text from GameUILangDataForm.
 */
using UnityEngine;

public class GameLangManager {
    public delegate void LanguageChangeDele(GameLanguage language);

    protected static GameLangManager _instance;

    public event LanguageChangeDele languageChangeEvt;

    private GameLanguage _localLang;
    public GameLanguage localLang
    {
        get { return _localLang; }
        // Assigning the current value again raises no event; only a real change dispatches.
        set
        {
            GameLanguage lastLocalLang = _localLang;
            if (lastLocalLang != value)
            {
                _localLang = value;
                DispatchEvent(value);
            }
        }
    }

    private GameLangManager()
    {

    }

    public static GameLangManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = new GameLangManager();
        }
        return _instance;
    }

    public void Startup()
    {
        LoadLang();
    }

    public void Terminate()
    {

    }

    private void LoadLang()
    {
        // For example EN gives "ENUI.xml"; a language without a prefix gives "UI.xml". The file is
        // chosen only when Startup runs, so a later language change does not register another
        // file.
        string fileName = GetPrefix() + "UI.xml";
        SteinClientDataManager.GetInstance().RegistClientData(3, fileName, GameUILangDataForm.GetInstance());
    }

    // 获取语言包前缀
    public string GetPrefix()
    {
        string prefix = string.Empty;
        // Languages other than SC, EN and TC fall through and keep the empty prefix.
        switch (_localLang)
        {
            case GameLanguage.SC:
                prefix = "SC";
                break;
            case GameLanguage.EN:
                prefix = "EN";
                break;
            case GameLanguage.TC:
                prefix = "TC";
                break;
        }
        return prefix;
    }
    private void OnLangDataLoaded()
    {
        DispatchEvent(_localLang);
    }

    private void DispatchEvent(GameLanguage lang)
    {
        // The event is null when nobody has subscribed, so it is checked before invoking.
        if (languageChangeEvt != null)
        {
            languageChangeEvt(lang);
        }
    }

    #region 常用文字
    public string GetString(string key)
    {
        return GameUILangDataForm.GetInstance().GetString(key);
    }

    #endregion
}
