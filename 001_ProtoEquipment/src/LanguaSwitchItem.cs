/*
 * Draws one row of the language list and switches the game's language after the player confirms.
 * SetContentImpl shows the language name, marks the row whose `id` equals the current language
 * index, and hides some rows depending on the region flags. A click opens a confirm dialog.
 * Confirming updates the shared language state in GameLangDataForm, NGUI, the resource variants,
 * localization and the saved configuration. It then unloads and reloads modules, and finally
 * either logs out through the SDK or sends the game back to the main state.
 */
using System.Collections.Generic;
using System.Text;
using Albenor;
using Albenor.Commons;
using UnityEngine;
using System.Collections;

public class LanguaSwitchItem : ASUIItemBase
{

    private UILabel mLanguageName;
    private GameObject mBtn;
    private GameObject mSelect;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Button":
                mBtn = widget.widgetGo;
                break;
            case "Label":
                mLanguageName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Select":
                mSelect = widget.widgetGo;
                break;
        }
    }

    /// <summary>
    /// Polls every 0.1 s while the game is in combat, for at most about 2 s of real time, then
    /// unloads the 1v1 and dialog modules either way.
    /// </summary>
    private IEnumerator UnLoadLater()
    {
        // realtimeSinceStartup is unaffected by Time.timeScale, so the 2-second limit still holds
        // if the game is paused or slowed.
        float time = Time.realtimeSinceStartup;
        while (SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT) &&
            Time.realtimeSinceStartup - time < 2f)
        {
            yield return new WaitForSeconds(0.1f);
        }
        SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.Define1v1.MODULE_ID);
        SteinModuleManager.GetInstance().UnloadModule(SteinModuleCommon.BUILDIN_MODULE_DIALOG);
    }

    /// <summary>
    /// 切换语言从主界面测试
    /// </summary>
    private IEnumerator ReleaseTest()
    {
        // The one-second wait comes before the join state is reset, the server is disconnected and
        // the state machine moves to BACK_TO_MAIN.
        yield return new WaitForSeconds(1f);
        GameMainRoleEnterManager.GetInstance().ResetJoinState();
        GameServerHelper.GetInstance().Disconect();
        SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.BACK_TO_MAIN, true);
    }

    public override void SetContentImpl(object content)
    {
        mLanguageName.text = content as string;
        mSelect.SetActive(id == GameLangDataForm.sCurLanguageIndex);
        // The row is reactivated first so that a reused row hidden by an earlier call is shown
        // again when the checks below allow it.
        this.gameObject.SetActive(true);

        // Sea builds hide the row with id 1, and TW builds hide every row above 1; for example,
        // with ids 0 to 3 a TW build shows only 0 and 1.
        if (SDKConnecterRoot.sIsSea && id == 1)
        {
            this.gameObject.SetActive(false);
        }
        else if (SDKConnecterRoot.sIsTW && id > 1)
        {
            this.gameObject.SetActive(false);
        }

        // The handler is reassigned on every SetContentImpl call, so it always captures this row's
        // current `id`; nothing changes until the positive button is pressed.
        UIEventListener.Get(mBtn).onClick = delegate(GameObject o)
        {
            AlertData data = new AlertData();
            data.title = ManualLangCommon.GetString(191002);
            data.content = ManualLangCommon.GetString(1002518);
            data.duration = 0f;
            data.OnBtnPositive = delegate(object o1)
            {
                GameLangDataForm.sCurLanguageIndex = id;
                // The language name comes from sLanguagesIndex at the same index, so that table
                // must have an entry for every `id` shown.
                GameLangDataForm.sCurLanguage = GameLangDataForm.sLanguagesIndex[id];
                NGUITools.LanguageIndex = GameLangDataForm.sCurLanguageIndex;
                // The third variant is the bundle variant of the new language, so resources loaded
                // after this come from that language's bundles.
                List<string> variants = new List<string>() { "unity3d", "common", GameLangDataForm.sLanguagesBundleVar[GameLangDataForm.sCurLanguageIndex] };
                SteinResourceManager.GetInstance().Variants = variants;
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineSceneLoading.MODULE_ID);
                // This runs through the shared executor rather than this item, so the delayed
                // unload still happens if the row is disabled.
                Albenor.Commons.Execution.Executors.RunOnCoroutine(UnLoadLater());
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineStory.MODULE_ID);
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineTips.MODULE_ID);

                // The module cache is cleared before the scene-loading module is preloaded again,
                // so the preload does not reuse old cached modules.
                SteinModuleManager.GetInstance().ClearAllCachModule();
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSceneLoading.MODULE_ID, XBModuleDefine.DefineSceneLoading.PreLoad, null);
                PlayerPrefs.SetString("keyString", string.Empty);

                AtlasManager.GetInstance().ReleasAllAtlas();
                // The resource "Localization_" plus the language name is tried first; if that
                // TextAsset does not exist, the plain "Localization" asset is used.
                string localizationStr = "Localization_" + GameLangDataForm.sCurLanguage;
                if (Resources.Load<TextAsset>(localizationStr) == null)
                {
                    localizationStr = "Localization";
                }
                Localization.language = localizationStr;
                //记录当前选中语言
                Configuration configuration = Configuration.GetGlobalConfiguration();
                // Saving the choice in the global configuration keeps it after the game restarts.
                configuration.SetString("GameLanguage", GameLangDataForm.sCurLanguage);
                configuration.Save();
                SDKConnecterRoot.CallSDKSetLanguage(GameLangDataForm.sCurLanguage);
                // The null-conditional call skips ApplyLang when the main menu module is not
                // loaded.
                SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineMainMenu.MODULE_ID)?.ApplyLang();
                if (SDKConnecterRoot.SDKType == GameOperatorType.QHWWEB)
                {
                    SDKConnecterRoot.CallSDKLogOut();
                }
                else
                {
                    // StartCoroutine ties ReleaseTest to this item's GameObject, so it stops if
                    // the row is disabled or destroyed during the one-second wait.
                    StartCoroutine(ReleaseTest());
                }
            };
            data.BtnName_Positive = ManualLangCommon.GetString(12501);
            data.BtnName_Negative = ManualLangCommon.GetString(12502);
            SteinModuleManager.GetInstance().OpenUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 2, data);
        };
    }
}
