/*
 * Entry in a field-boss list. OnPostWidgetAssemble captures the labels, icon, frames and head mask
 * by object name. SetContentImpl paints a FieldBossMonsterInfoItem and dims the entry when the
 * role's level is outside the boss's level range. OnClickSelect forwards the item's data to the
 * KillDevilOrder module, and OnRemove switches off a child toggle so the entry is left unselected.
 */
using UnityEngine;

public class FieldBossInfoItem : ASUIItemBase
{
    private UILabel mNameLabel;
    private UILabel mMapLabel;
    private UILabel mLevelLabel;
    private UIIcon mIcon;
    private UISprite mIconSpr;
    private GameObject mAppearObj;
    private GameObject mKilledObj;
    private UILabel mTypeLabel;
    private GameObject mEliteFrame;
    private GameObject mLeaderFrame;
    private GameObject mHeadMask;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Map":
                mMapLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level":
                mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                mIconSpr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "appear":
                mAppearObj = widget.widgetGo;
                break;
            case "killed":
                mKilledObj = widget.widgetGo;
                break;
            case "Type":
                mTypeLabel = (widget as SUILableWidget).lable;
                break;
            case "elite_frame":
                mEliteFrame = widget.widgetGo;
                break;
            case "leader_frame":
                mLeaderFrame = widget.widgetGo;
                break;
            case "HeadMask" :
                mHeadMask = widget.widgetGo;
            break;
        }
    }

    public override void SetContentImpl(System.Object content)
    {
        if (content == null) return;

        gameObject.SetActive(true);
        ProtoActivity.FieldBossMonsterInfoItem itemData = content as ProtoActivity.FieldBossMonsterInfoItem; 
        mIcon.IconID = itemData.headId;
		// The appear and killed markers are hidden on every fill, and nothing in this class turns
		// them on.
		mAppearObj.SetActive(false);
		mKilledObj.SetActive(false);



        // mCanChoice is true when the role's level is below minRoleLevel or above maxRoleLevel.
        // For example, level 40 against a range of 50–60 gives true: name, map, type and level all
        // use [524e66], and the head mask shows. Level 55 gives false, which uses [f5e2e4] for the
        // text and [c32e00] for the level.
        bool mCanChoice = (RoleCharacter.GetInstance().Level < itemData.minRoleLevel
                                         || RoleCharacter.GetInstance().Level > itemData.maxRoleLevel);
                        string strPrefix = mCanChoice ? "[524e66]" : "[f5e2e4]";

                        string levelPrefix = mCanChoice == true ? "[524e66]" : "[c32e00]";
        NGUITools.SetActive(mHeadMask , mCanChoice);
        // The colour prefix is put in front of the format string itself, and format 24401 then
        // receives monsterLevel.
        mLevelLabel.text = string.Format(levelPrefix + ManualLangCommon.GetString(24401), itemData.monsterLevel);
        mNameLabel.text = strPrefix + itemData.mosterName;
        mMapLabel.text = strPrefix + itemData.sceneName;
        // bossType 1 selects string 1000904 and also shows the leader frame; any other value
        // selects 1000905 and hides it.
        mTypeLabel.text = strPrefix + (itemData.bossType == 1 ? ManualLangCommon.GetString(1000904) : ManualLangCommon.GetString(1000905));

        NGUITools.SetActive(mLeaderFrame, itemData.bossType == 1);
    }

    public void OnClickSelect()
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineKillDevilOrder.MOUDLE_ID, XBModuleDefine.DefineKillDevilOrder.UI_FieldBossOnClick, GetData());
    }

    public override void OnRemove()
    {
        base.OnRemove();
        ResetToggle();
    }

    private void ResetToggle()
    {
        // Only the first UIToggle found among the children is reset; if there is none, nothing
        // happens.
        UIToggle toggle = transform.GetComponentInChildren<UIToggle>();
        if (toggle != null)
        {
            toggle.Set(false);
        }
    }    
}
