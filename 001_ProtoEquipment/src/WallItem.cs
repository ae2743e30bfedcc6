/*
 * One player entry on the marriage wall: name, level, career icon with an optional custom avatar,
 * and a heart button. SetContentImpl fills it from a MarryBaseRoleItem and moves it under the
 * "Mind" slot that matches the item's indexId in the open marriage request screen. Clicking the
 * heart sends a broadcast answer for that role. For anyone but the local player, it also opens the
 * player operation panel.
 */
using UnityEngine;
using ProtoMarry; using Albenor.Commons;
using Albenor.Commons.Network;
public class WallItem : ASUIItemBase {

    #region member;
    UIIcon mIcon;
    UILabel mName;
    UILabel mLevel;
    GameObject mLove;
    AvatarComponent roleIcon;
    /// <summary>
    /// item is set by SetContentImpl and read by MLoveClick. A heart click before any content is
    /// set would find it null.
    /// </summary>
    MarryBaseRoleItem item;
    #endregion
    GameObject targetHeadRoot;
    #region callback

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Love":
                mLove = widget.widgetGo;
                mLove = transform.Find("Love").gameObject;
                UIEventListener.Get(mLove).onClick = MLoveClick;
                break;


        }
    }

    private void MLoveClick(GameObject go)
    {
        ///点击爱心
        C1241_MarryBroadcastAnswerReqMessage data = new C1241_MarryBroadcastAnswerReqMessage();
        data.roleId =item.roleId.ToString();
       var msg= GameServerHelper.GetInstance().GetMessage(1241);
        msg.SetData(data);
        GameServerHelper.GetInstance().SendMessage(msg);

        // The broadcast answer above is always sent. This check only stops the operation panel
        // from opening for the player's own entry, which is compared by the role id as a string.
        if (item.roleId.ToString() == RoleCharacter.GetInstance().ActorModel.RoleId)       //防止点击自己出一个界面
        {
            return;
        }
            // Shows the player's info offset 250 units to the left, then opens the player operation
            // panel for it.
            PlayerOperationInfo.GetInstance().SetInfo(item, Vector3.left * 250);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.CallPlayerOperationOpen, true);
    }

    public override void SetContentImpl(object content)
    {
        // Null content leaves the entry exactly as it was.
        if (null == content)
            return;

        item = content as MarryBaseRoleItem;
        mName.text = item.roleName;
        mLevel.text = item.roleLevel.ToString();
        mIcon.IconID = item.career;
        // The avatar frame is created only on the first fill and reused when the entry is filled
        // again.
        if (roleIcon == null)
        {
            GameObject prefab = (GameObject)Resources.Load("UI/Mask/HeadContainer_circle");
            roleIcon = NGUITools.AddChild(mIcon.transform.parent.gameObject, prefab).GetComponent<AvatarComponent>();
        }
        // The entry is moved under the child named "Mind" plus indexId (for example "Mind3" for
        // indexId 3) of the request screen's mMall widget. It is then zeroed in that slot. This
        // needs the UI_Marriage screen to be open as a MarriageRequestUI, with a matching child.
        transform.parent = (OwnerModule.GetOpennedUi(XBModuleDefine.DefineMarriage.UI_Marriage) as MarriageRequestUI).mMall.widgetGo.transform.Find("Mind" + item.indexId);
        transform.localPosition = Vector3.zero;

        UpdateHead(mIcon, item.career, item.roleId.ToString(), item.headIcon);
    }
    #endregion

    #region override
    protected override void OnInit()
    {
        base.OnInit();
        // Binding to the marriage module in OnInit lets OwnerModule find the marriage request
        // screen in SetContentImpl.
        SetModule(XBModuleDefine.DefineMarriage.MODULE_ID);
    }
    #endregion

    #region 设置头像
    /// <summary>
    /// Needs roleIcon to exist already, which SetContentImpl ensures. The career head shows until
    /// DateSet reports back. On success the avatar replaces it at 80x80, one depth above the icon.
    /// On failure only the avatar is hidden.
    /// </summary>
    public void UpdateHead(UIIcon ic, int id, string icid, int headIcon)
    {
        ic.gameObject.SetActive(true);
        CommonTools.SetCareerHead(ic, id, headIcon);
        roleIcon.DateSet(icid, (bool isSuccess) =>
        {
            if (isSuccess == true)
            {
                ic.gameObject.SetActive(false);
                roleIcon.gameObject.SetActive(true);
                roleIcon.SetSize(80, 80).SetDepth(ic.GetComponent<UIWidget>().depth + 1);
            }
            else
            {
                roleIcon.gameObject.SetActive(false);

            }
        });

    }
    #endregion
}
