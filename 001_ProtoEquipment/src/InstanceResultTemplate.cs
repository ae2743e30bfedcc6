/*
 * Fills one row of the team battle statistics list. SetContentImpl takes a BattleStatRoleItem and
 * shows its head icon, its name (yellow for the local player, white otherwise), its score and
 * three progress bars for damage dealt, damage taken and healing. Each bar's fraction comes from
 * the open InstanceResultUI's GetPercent, so that screen's totals must be set before rows are
 * filled. The add button sends a friend request for the row's role and is hidden on the player's
 * own row.
 */
using System;
using UnityEngine;
using ProtoCommon;
using ProtoInstance;
using ProtoFriend;
using Albenor.Commons.Network;

public class InstanceResultTemplate : ASUIItemBase
{
    private UIIcon mIcon;
    private UILabel mNameLabel;
    private UIProgressBar mHurt;
    private UIProgressBar mHurted;
    private UIProgressBar mCure;
    private UILabel mScoreLabel;
    private GameObject mAddBtn;
    private GameObject mMvp;

    /// <summary>
    /// Role id of the row last shown; OnClickAdd sends it as the friend request target.
    /// </summary>
    private int mRoleID;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Hurt":
                mHurt = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "Hurted":
                mHurted = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "Cure":
                mCure = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "Score":
                mScoreLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Add":
                mAddBtn = widget.widgetGo;
                break;
            case "Mvp":
                mMvp = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("data is null");
            return;
        }

        // BattleStatRoleItem数据存放了输出治疗和承受伤害
        BattleStatRoleItem mRoleData = content as BattleStatRoleItem;

        mRoleID = mRoleData.roleId;
        // The player's RoleId is compared as text with the row's numeric roleId turned into a
        // string.
        bool isMySelf = RoleCharacter.GetInstance().RolePlayer.RoleId.Equals(mRoleData.roleId.ToString());

        mIcon.IconID = mRoleData.headId;
        // The bracketed hex prefix is NGUI color markup in the label text.
        mNameLabel.text = (isMySelf ? "[FFFF00]" : "[FFFFFF]") + mRoleData.roleName;

        // The type numbers 1, 2 and 3 pick the attack, damage and heal totals in GetPercent.
        RefreshProgress(mHurt, 1, mRoleData.attack);
        RefreshProgress(mHurted, 2, mRoleData.damage);
        RefreshProgress(mCure, 3, mRoleData.heal);
        mScoreLabel.text = mRoleData.score.ToString();

        // The MVP marker is shown only when id equals 0.
        mMvp.SetActive(id == 0);
        mAddBtn.SetActive(!isMySelf);
    }

    /// <summary>
    /// Sets the bar to the value's share of its total, and fills the bar's child labels "Value"
    /// with the raw number and "Percent" with the share to two decimals. For example, a share of
    /// 0.2468 shows as 24.68%. A missing bar is skipped.
    /// </summary>
    void RefreshProgress(UIProgressBar bar, int type, int value)
    {
        if (bar == null)
        {
            return;
        }

        _moduleId = XBModuleDefine.DefineInstance.MODULE_ID;

        InstanceResultUI ins = this.OwnerModule.GetOpennedUi(32) as InstanceResultUI;
        float temp1 = ins.GetPercent(type,value);
        bar.value = temp1;

        UILabel value1 = bar.transform.Find("Value").GetComponent<UILabel>();
        value1.text = value.ToString();

        UILabel percent = bar.transform.Find("Percent").GetComponent<UILabel>();
        percent.text = (temp1 * 100).ToString("F2") + "%";
    }

    /// <summary>
    /// Sends a friend add request for this row's role. The button is then hidden so the same row
    /// cannot send it again.
    /// </summary>
    public void OnClickAdd()
    {
        C1203_FriendAddReqMessage msg = new C1203_FriendAddReqMessage();
        Notification msgNotify = GameServerHelper.GetInstance().GetMessage(1203);
        msg.roleIds = mRoleID.ToString();
        msgNotify.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(msgNotify);

        mAddBtn.SetActive(false);
    }
}
