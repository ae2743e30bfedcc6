/*
 * Fills a compact guild member row and opens the role-head module when another member's row is
 * clicked. Children are cached by GameObject name during widget assembly. SetContentImpl writes
 * name, level, position, career and a two-state status text. It builds a circular avatar holder
 * the first time it runs, then calls UpdateHead. That call shows the career head until the avatar
 * for the role id loads.
 */
using UnityEngine;
using ProtoGuild;

public class UnionMessageItem : ASUIItemBase 
{
    GameObject memberBtn;
    UILabel memberName;
    UILabel memberLevel;
    UILabel memberJob;
    UIIcon memberIcon;
    UISprite memberIconSpr;
    GuildMembersItem memberItem;
    UILabel memberLeftTime;
    /// <summary>
    /// Circular avatar built on the first SetContentImpl and reused for every later content set on
    /// this item.
    /// </summary>
    private AvatarComponent roleIcon;
    UISprite memberCareer;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Children are matched by GameObject name; any other name is ignored.
        switch (widget.widgetGo.name)
        {
            case "memberBtn":
                memberBtn = widget.widgetGo;
                UIEventListener.Get(memberBtn).onClick = OnMemberClick;
                break;
            case "Icon":
                memberIcon = widget.widgetGo.GetComponent<UIIcon>();
                memberIconSpr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Name":
                memberName = (widget as SUILableWidget).lable;
                break;
            case "Level":
                memberLevel = (widget as SUILableWidget).lable;
                break;
            case "Job":
                memberJob = (widget as SUILableWidget).lable;
                break;
            case "LeftTime":
                memberLeftTime = (widget as SUILableWidget).lable;
                break;
            case "Career":
                memberCareer = (widget as SUISpriteWidget).sprite;
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }
        _itemData = content;
        // Kept for UpdateHead and OnMemberClick.
        memberItem = content as GuildMembersItem;
        CommonTools.SetCareerIcon(memberCareer, memberItem.roleCareer);
        ColorUtils.GraySprite(memberCareer, !memberItem.online);
        memberName.text = memberItem.roleName;
        memberLevel.text = memberItem.roleLevel.ToString();
        memberJob.text = UnionInfoManager.GetInstance().getPosNameById(memberItem.positionId);
        // Career icon and head sprite are grayed when the member is offline.
        ColorUtils.GraySprite(memberIconSpr, !memberItem.online);
        // Status depends only on offlineMinute. Exactly zero uses string 60307; any other value,
        // negative included, uses 26969, and no time is shown.
        if (memberItem.offlineMinute == 0)
        {
            memberLeftTime.text = ManualLangCommon.GetString(60307);
        }else
        {
            memberLeftTime.text = ManualLangCommon.GetString(26969);
        }

        if (roleIcon == null)
        {
            // The avatar holder is created once from the HeadContainer_circle prefab under
            // Resources, as a sibling of the head icon. The prefab is expected to carry an
            // AvatarComponent.
            Object head = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
            roleIcon = NGUITools.AddChild(this.memberIcon.transform.parent.gameObject, head as GameObject).GetComponent<AvatarComponent>();
        }
        // UpdateHead uses roleIcon, so it must run after the creation step above.
        UpdateHead();
    }

    /// <summary>
    /// The career head is shown first. The avatar replaces it at 70x70, one depth above the icon,
    /// only if the load for this role id succeeds.
    /// </summary>
    public void UpdateHead()
    {
        memberIcon.gameObject.SetActive(true);
        roleIcon.gameObject.SetActive(false);
        CommonTools.SetCareerHead(memberIcon, memberItem.roleCareer, memberItem.headIcon);
        roleIcon.DateSet(memberItem.roleId.ToString(), (bool isSuccess) => {

            if (isSuccess)
            {
                memberIcon.gameObject.SetActive(false);
                roleIcon.gameObject.SetActive(true);
                roleIcon.SetSize(70, 70).SetDepth(memberIcon.GetComponent<UIWidget>().depth + 1);
            }
        });
    }

    public void OnMemberClick(GameObject pObj)
    {
        // The local player's own row is ignored; the role id is compared as a string with the
        // actor model's RoleId.
        if (memberItem.roleId.ToString().Equals(RoleCharacter.GetInstance().ActorModel.RoleId))
        {
            return;
        }
        PlayerOperationInfo operationInfo = PlayerOperationInfo.GetInstance();
        // The member is stored with a zero position before the role-head module is called with
        // operation 22.
        operationInfo.SetInfo(memberItem, Vector3.zero);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 22, true);
    }
}
