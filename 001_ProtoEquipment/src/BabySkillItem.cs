/*
 * Shows one baby skill from SkillItem content: its icon and name, with a click on the background
 * sprite opening the baby skill UI for it.
 */
using UnityEngine;
using ProtoCommon;
using ProtoSkill;
using ProtoChild;
public class BabySkillItem : ASUIItemBase {

    private UIIcon m_Icon;
    private UILabel m_laber;
    private UISprite m_Bg;
    private SkillItem item;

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
            case "Sprite":
                m_Bg = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        item = content as SkillItem;
        m_Icon.IconID = item.skillIcon;
        m_laber.text = item.skillName;
       // A BoxCollider sized to the sprite lets the background receive clicks.
       SteinGeneralUtils.EnsureComponent<BoxCollider>(m_Bg.gameObject);
        m_Bg.autoResizeBoxCollider = true;
        // The lambda reads the item field at click time, so after a rebind it opens the most
        // recently bound skill.
        UIEventListener.Get(m_Bg.gameObject).onClick = (o) =>
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_SKILL_UI,item);
        };
    }

}
