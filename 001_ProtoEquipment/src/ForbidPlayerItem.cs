/*
 * Fills one player row from a ProtoFriend.FriendBaseItem: name, level, battle score, career icon
 * and a head image based on career. That head is replaced by an avatar when one is fetched for the
 * player's ID. Clicking the row background gives the player's details to PlayerOperationInfo and
 * calls the role-head module with operation 22.
 */
using UnityEngine;
using ProtoCommon;
using Albenor.Commons.Network;

public class ForbidPlayerItem : ASUIItemBase
{
    private UIIcon mHeadIcon;
    private UILabel mName;
    private UILabel mLevel;
    private UILabel mFight;
    private UISprite mCareer;
	private GameObject mBg;
    /// <summary>
    /// Created once per row from a Resources prefab and reused whenever the row gets new content.
    /// </summary>
    private AvatarComponent roleIcon;//头像

    private ProtoFriend.FriendBaseItem mPlayerItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Head":
                mHeadIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Fight":
                mFight = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Carea":
                mCareer = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "bg":
			mBg = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = OnClickBg;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Null content leaves the previous player's data on screen.
        if (content == null) return;

        mPlayerItem = content as ProtoFriend.FriendBaseItem;

        mName.text = mPlayerItem.name;
        mLevel.text = mPlayerItem.level.ToString();
        mFight.text = mPlayerItem.battleScore.ToString();

        CommonTools.SetCareerIcon(mCareer, mPlayerItem.career);

        // The career head is shown first, so the row keeps a head image while the avatar loads or
        // if it fails.
        mHeadIcon.gameObject.SetActive(true);
        CommonTools.SetCareerHead(mHeadIcon, mPlayerItem.career, mPlayerItem.headIcon);

        if (roleIcon == null)
        {
            // The avatar is added as a child of the head icon's parent, so it sits beside the
            // career head in the same place.
            GameObject head = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
            GameObject headObj = NGUITools.AddChild(mHeadIcon.transform.parent.gameObject, head);
            roleIcon = headObj.GetComponent<AvatarComponent>();
        }

        // The callback can run later. On success the avatar is shown at 70×70, one depth above the
        // head icon, and the career head is hidden; on failure only the avatar is hidden.
        roleIcon.DateSet(mPlayerItem.id.ToString(), (bool isSuccess) =>
        {
            if (roleIcon == null)
                return;
            if (isSuccess)
            {
                roleIcon.gameObject.SetActive(true);
                mHeadIcon.gameObject.SetActive(false);
                roleIcon.SetSize(70, 70)
                .SetDepth(mHeadIcon.GetComponent<UIWidget>().depth+1);
            }
            else
            {
                roleIcon.gameObject.SetActive(false);
            }

        });
    }


    /// <summary>
    /// 点击bg事件
    /// </summary>
    /// <param name="pObj"></param>
    private void OnClickBg(GameObject pObj)
    {
        // Passes the player's ID, name, level and career; the two strings are empty, and 8193,
        // Vector3.zero and null are passed as fixed values.
        PlayerOperationInfo info = PlayerOperationInfo.GetInstance();
        info.SetInfo(mPlayerItem.id, mPlayerItem.name, string.Empty,
            string.Empty,
            mPlayerItem.level, mPlayerItem.career,
            8193, Vector3.zero, null);

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 22, true);
    }

}
