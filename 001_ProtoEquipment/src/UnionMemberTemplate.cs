/*
 * Fills one row of the guild member list from a GuildMembersItem and reacts to clicks on it.
 * OnPostWidgetAssemble runs once for each child widget and caches labels, sprites and the button
 * by GameObject name. SetContentImpl then writes those cached controls from the row's data. It
 * keeps the item in memberItem, which OnMemberClick and UpdateHead read later. UpdateHead shows
 * the career head first and swaps in a loaded avatar only when the load succeeds.
 */
using UnityEngine;
using ProtoGuild;

public class UnionMemberTemplate : ASUIItemBase
{

    GameObject memberBtn;
    UISprite memberCareer;
    UILabel memberName;
    UILabel memberLevel;
    UILabel memberJob;
    UILabel memberDonation;
    UILabel memberTotalDonation;
    UIIcon memberIcon;
    UISprite memberIconSpr;
    UILabel memberScore;
    GuildMembersItem memberItem;
    UILabel memberLeftTime;
    private AvatarComponent roleIcon;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched by GameObject name and unlisted names are ignored, so renaming a
        // child in the prefab leaves its field unset.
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
            case "Career":
                // This case and the label cases cast with as, so each named child is expected to
                // carry that widget type.
                memberCareer = (widget as SUISpriteWidget).sprite;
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
            case "Donation":
                memberDonation = (widget as SUILableWidget).lable;
                break;
            case "TotalDonation":
                memberTotalDonation = (widget as SUILableWidget).lable;
                break;
            case "Score":
                memberScore = (widget as SUILableWidget).lable;
                break;
            case "LeftTime":
                memberLeftTime = (widget as SUILableWidget).lable;
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Null content only logs, so the row keeps whatever it showed before.
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }
        _itemData = content;
        // Stored for OnMemberClick and UpdateHead, which read it after this call returns.
        memberItem = content as GuildMembersItem;
        CommonTools.SetCareerIcon(memberCareer, memberItem.roleCareer);
        // The second argument is true when the member is offline, so offline members get a grayed
        // career icon and head sprite.
        ColorUtils.GraySprite(memberCareer, !memberItem.online);
        memberName.text = memberItem.roleName;
        memberLevel.text = memberItem.roleLevel.ToString();
        memberJob.text = UnionInfoManager.GetInstance().getPosNameById(memberItem.positionId);
        ColorUtils.GraySprite(memberIconSpr, !memberItem.online);
        memberDonation.text = memberItem.todayDevote.ToString();
        memberTotalDonation.text = memberItem.totalDevote.ToString();
        memberScore.text = memberItem.battleScore.ToString();

        // Status text has three cases. Online uses string 60307. Offline with offlineMinute of
        // zero or less uses 360022. Otherwise 360021 is used as a format, filled with
        // offlineMinute passed through ConvertToHMS7.
        if (memberItem.online)
        {
            memberLeftTime.text = ManualLangCommon.GetString(60307);
        }
        else
        {
            if (memberItem.offlineMinute <= 0)
            {
                memberLeftTime.text = ManualLangCommon.GetString(360022);
            }
            else
            {
                memberLeftTime.text = string.Format(ManualLangCommon.GetString(360021), CommonTools.ConvertToHMS7(memberItem.offlineMinute));
            }
        }

    }

    /// <summary>
    /// Sets the career head at once, then requests the avatar for this role id. Only a successful
    /// load hides the icon and shows the avatar at 92x92, one depth above the icon so it draws over
    /// it. On failure the career head stays.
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
                roleIcon.SetSize(92, 92).SetDepth(memberIcon.GetComponent<UIWidget>().depth + 1);
            }
        });
    }

    public void OnMemberClick(GameObject pObj)
    {
        // Clicking the local player's own row does nothing; the numeric role id is turned into a
        // string to compare with the actor model's RoleId.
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
