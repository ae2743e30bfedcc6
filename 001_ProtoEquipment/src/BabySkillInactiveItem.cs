/*
 * Shows one inactive-skill slot of the current baby. The slot is chosen by the item's id, not by
 * the bound content, which is ignored. Refresh compares the slot's open level from
 * Child.skillItem.inactiveSkillOpenLevels with the current baby's level. It then shows either a
 * locked hint or the learned skill, whose click opens the baby skill UI. The NewSklli event from
 * BabyManager re-runs Refresh while the item is added.
 */
using UnityEngine;
using ProtoSkill;
public class BabySkillInactiveItem : ASUIItemBase
{

    private UIIcon m_Icon;
    private UILabel m_laber;
    private UILabel m_level;
    private UISprite m_Bg;
    private GameObject m_Lock;

    public override void OnAdd()
    {
        base.OnAdd();
        BabyManager.GetInst().NewSklli += Refresh;
    }

    public override void OnRemove()
    {
        base.OnRemove();

        BabyManager.GetInst().NewSklli -= Refresh;
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Icon":
                m_Icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Name":
                m_laber = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "level":
                m_level = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Sprite":
                m_Bg = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Lock":
                m_Lock = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        Refresh();
    }

    private void Refresh()
    {
       
       
            // `id` indexes both inactiveSkillOpenLevels and inactiveSkillItems, so it must fall
            // inside the open-levels list.
            int i = BabyManager.GetInst().Child.skillItem.inactiveSkillOpenLevels[id];
            // The slot is locked while its open level exceeds the baby's level. Open level 20
            // against level 15 locks; 15 against 15 unlocks.
            if (i > BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id).level)
            {
                m_Icon.IconID = 0;
                m_Lock.SetActive(true);
                // String 95152 is used as a format with the open level as its argument.
                m_laber.text = string.Format(ManualLangCommon.GetString(95152), BabyManager.GetInst().Child.skillItem.inactiveSkillOpenLevels[id]);
                m_level.text = string.Empty;
                SteinGeneralUtils.EnsureComponent<BoxCollider>(m_Bg.gameObject);
                m_Bg.autoResizeBoxCollider = true;
                // The collider stays but the click handler is cleared, so tapping a locked slot
                // does nothing.
                UIEventListener.Get(m_Bg.gameObject).onClick = null;
            }
            else
            {
                m_Lock.SetActive(false);
                // An unlocked slot may still have no learned skill at this index; in that case the
                // icon and texts are blanked.
                if (BabyManager.GetInst().Child.skillItem.inactiveSkillItems.Count > 0 && BabyManager.GetInst().Child.skillItem.inactiveSkillItems.Count > id)
                {
                    SkillItem pSkill = BabyManager.GetInst().Child.skillItem.inactiveSkillItems[id];
                    m_Icon.IconID = pSkill.skillIcon;
                    // For a skill named 'X' at level 3, the label reads 'X  lv3'.
                    m_laber.text = pSkill.skillName + "  lv" + pSkill.currLevel.ToString();
                    m_level.text = string.Empty;
                    SteinGeneralUtils.EnsureComponent<BoxCollider>(m_Bg.gameObject);
                    m_Bg.autoResizeBoxCollider = true;
                    // The lambda captures this pSkill, so a click opens the skill bound at this
                    // refresh.
                    UIEventListener.Get(m_Bg.gameObject).onClick = (o) =>
                    {
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_SKILL_UI, pSkill);
                    };
                }
                else
                {
                    m_Icon.IconID = 0;
                    m_laber.text = string.Empty;
                    m_level.text = string.Empty;
                }
            }

        }
    
}
