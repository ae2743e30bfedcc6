/*
 * Drives one slot in the role-selection list. An empty slot shows only the create-role button, and
 * a filled slot shows a toggle with the role's name, level and career icon. Widgets are cached
 * first by widget type and then by object name. The toggle starts on for the role matching the
 * cached current role ID. User actions are raised as item events (select, delete, create) that
 * SelectCharacterUI.OnRoleSelectEvent handles.
 */
using UnityEngine;
using Albenor;
using Albenor.Commons.Network;
using ProtoLogin;
using static XBModuleDefine;
public class SelectRoleItem : ASUIItemBase
{
    UIToggle mToggle;
    UILabel mSelectName, mUnSelectName;
    UISprite mSelectCarea, mUnSelectCarea;
    UIButton mCreateRoleBtn;
    UserRoleItem roleData;
    TweenPosition posTween;

    /// <summary>
    /// Caches the toggle, the career sprites, the name labels and the create button. All of them
    /// must be assembled before SetContentImpl runs.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type)
        {
            case SteinUIWidgetType.TYPE_WIDGET_TOGGLE:
                SUIToggleWidget toggleWidget = widget as SUIToggleWidget;
                mToggle = toggleWidget.toggle;
                break;
            case SteinUIWidgetType.TYPE_WIDGET_TEXTURE:
                switch (widget.widgetGo.name)
                {
                    case DefineSelectCharacter.WIDGET_SELECT_CAREA:
                        mSelectCarea = widget.widgetGo.GetComponent<UISprite>();
                        break;
                    case DefineSelectCharacter.WIDGET_UN_SELECT_CAREA:
                        mUnSelectCarea = widget.widgetGo.GetComponent<UISprite>();
                        break;
                    case DefineSelectCharacter.WIDGET_SELECT_NAME:
                        mSelectName = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case DefineSelectCharacter.WIDGET_UN_SELECT_NAME:
                        mUnSelectName = widget.widgetGo.GetComponent<UILabel>();
                        break;
                }
                break;
            case SteinUIWidgetType.TYPE_WIDGET_BUTTON:
                switch (widget.widgetGo.name)
                {
                    case DefineSelectCharacter.WIDGET_CREATE_ROLE:
                        SUIButtonWidget createRoleBtn = widget as SUIButtonWidget;
                        mCreateRoleBtn = createRoleBtn.button;
                        break;
                    case DefineSelectCharacter.WIDGET_DELETE_ROLE:
                        break;
                }
                break;

        }
    }
    /// <summary>
    /// The content is kept in _itemData before the branch, including null for an empty slot.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        _itemData = content;
        // A null content marks a free slot: the create-role button is shown instead of the role
        // toggle.
        if (content == null)
        {
            NGUITools.SetActive(mCreateRoleBtn.gameObject, true);
            NGUITools.SetActive(mToggle.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(mCreateRoleBtn.gameObject, false);
            NGUITools.SetActive(mToggle.gameObject, true);
            roleData = content as UserRoleItem;
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            strBuilder.Append(roleData.roleName);
            strBuilder.Append("\n");
            // The selected and unselected labels get the same text: the role name, a newline, then
            // the level formatted into string 24401.
            strBuilder.Append(string.Format(ManualLangCommon.GetString(24401), roleData.level));
            mUnSelectName.text = mSelectName.text = strBuilder.ToString();
            // Both career sprites use the same icon for a career. A career value outside these
            // cases keeps whatever sprite the item showed before.
            switch (roleData.career)
            {
                case (int)Career.WARRIOR:
                    mSelectCarea.spriteName = "headicon_xl";
                    mUnSelectCarea.spriteName = "headicon_xl";
                    break;
                case (int)Career.FIGHTER:
                    mSelectCarea.spriteName = "headicon_mj";
                    mUnSelectCarea.spriteName = "headicon_mj";
                    break;
                case (int)Career.ARCHER:
                    mSelectCarea.spriteName = "headicon_bs";
                    mUnSelectCarea.spriteName = "headicon_bs";
                    break;
                case (int)Career.WIZARD:
                    mSelectCarea.spriteName = "headicon_fq";
                    mUnSelectCarea.spriteName = "headicon_fq";
                    break;
                case (int)Career.ISLANDER:
                    mSelectCarea.spriteName = "headicon_li";
                    mUnSelectCarea.spriteName = "headicon_li";
                    break;
                case (int)Career.ALCHEMIST:
                    mSelectCarea.spriteName = "headicon_hb";
                    mUnSelectCarea.spriteName = "headicon_hb";
                    break;
            }
            mUnSelectCarea.MakePixelPerfect();
            mSelectCarea.MakePixelPerfect();
            // The first slot is turned on only when no role ID is cached. Otherwise the slot whose
            // role ID equals the cached ID is turned on. SelectCharacterUI.OnStart writes that ID
            // before filling the slots, so its chosen role is the one marked.
            if (ClientUserData.CurUser.roleId == 0 && this.id == 0)
            {
                mToggle.Set(true);
            }
            else if (roleData.roleId == ClientUserData.CurUser.roleId)
            {
                mToggle.Set(true);
            }
            else
            {
                mToggle.Set(false);
            }
        }
    }
    /// <summary>
    /// Raises the select event only when the toggle turns on, so the toggle being turned off does
    /// not emit a second event.
    /// </summary>
    public void OnRoleSelect(bool value)
    {
        if (value)
        {
            InvokeItemEvent((int)RoleItemEventOp.OP_ON_ROLE_SELECT);
        }
    }
    public void OnDeleteRole()
    {
        InvokeItemEvent((int)RoleItemEventOp.OP_ON_DELETE_ROLE);
    }
    public void OnCreateRole()
    {
        InvokeItemEvent((int)RoleItemEventOp.OP_ON_CREATE_ROLE);
    }
}
