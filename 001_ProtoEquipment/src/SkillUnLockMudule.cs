/*
 * Skill-unlock module that registers the unlock popup as UI 0, the skill panel as UI 1 and a goods
 * list as UI 4. Command 0 takes the shared unlock queue and opens the popup when the queue has
 * entries and the scene is not a copy scene, closing the quest detail window first. Command 2
 * closes the guide on the skill panel when that panel is open.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillUnLockMudule:ASteinModuleBase
{
    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            //显示升级提示
            case 0:
                 // The param must be a List of SkillUnLockDataBase. A null list would fail on the
                 // Count check.
                 List<SkillUnLockDataBase> _list = param as List<SkillUnLockDataBase>;
                 // In a copy scene nothing opens, and the entries stay queued for a later command
                 // 0.
                 if (_list.Count > 0 && SteinSceneManager.GetInstance().sceneType != SceneType.CopyLogic)
                 {
                     SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL);
                     SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSkillUnLock.MODULE_ID, 0, _list);
                 }
                break;
                //关闭刷新提示前的技能印记
            case 2:
                // GetOpennedUi(1) is the skill panel. When it is not open, the cast gives null and
                // nothing happens.
                SkillUI _skillUI =  GetOpennedUi(1) as SkillUI;
                if(_skillUI != null)
                {
                    _skillUI.CloseGuide();
                }
                break;
        }
    }

    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(0, "SkillUnLockMainUI", typeof(SkillUnLockMainUI), false));
        RegistUI(new UIRegisttryData(1, "SkillUIPanel", typeof(SkillUI), false));
        RegistUI(new UIRegisttryData(4, "GeniusGoodsListUI", typeof(GeniusGoodsListUI), false));
    }

    #region ISteinSingleModule Members

    public override int ModuleID
    {
        get { return XBModuleDefine.DefineSkillUnLock.MODULE_ID; }
    }

    public override string ModuleName
    {
        get { return "SkillUnLock"; }
    }

    /// <summary>
    /// The module is unloaded when all UIs are closed.
    /// </summary>
    public override bool UnLoadWhenCloseAll
    {
        get { return true; }
    }

    #endregion


    #region ISNNBasePackageImp Members

    public override bool LoadAssetbundleAll
    {
        get { return true; }
    }

    #endregion
}
