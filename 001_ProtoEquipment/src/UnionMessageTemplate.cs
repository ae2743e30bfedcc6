/*
 * Renders one guild message, either a player application or a system entry, and sends accept or
 * reject replies for it. SetContentImpl fills the labels and calls setRoleInfo for the head and
 * avatar. It then resets every part to a default layout and lets the message type hide or show
 * parts. OnAgreeClick and OnDesagreeClick build request 1716 from the stored messageItem's role id
 * and type.
 */
using UnityEngine;
using ProtoGuild;

public class UnionMessageTemplate : ASUIItemBase
{

    UISprite roleCareer;
    UILabel roleName;
    UILabel roleLevel;
    UILabel roleFighting;
    UILabel messageDes;
    UILabel joinUnion;
    GameObject leaveUnion;

    UILabel systemDes;
    GameObject roleHead;
    private AvatarComponent roleIcon;

    /// <summary>
    /// Starts as an empty item, so the reply handlers have an object to read even before any
    /// content is set.
    /// </summary>
    GuildMessagePanelItem messageItem = new GuildMessagePanelItem();

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {

        base.OnPostWidgetAssemble(widget);
        // SysmMsg feeds systemDes, and JoinUnion is read as a plain UILabel component. LeaveUnion
        // and roleHead are kept as GameObjects.
        switch (widget.widgetGo.name)
        {
            case "roleCareer":
                roleCareer = (widget as SUISpriteWidget).sprite;
                break;
            case "roleName":
                roleName = (widget as SUILableWidget).lable;
                break;
            case "roleLevel":
                roleLevel = (widget as SUILableWidget).lable;
                break;
            case "roleFighting":
                roleFighting = (widget as SUILableWidget).lable;
                break;
            case "messageDes":
                messageDes = (widget as SUILableWidget).lable;
                break;
            case "SysmMsg":
                systemDes = (widget as SUILableWidget).lable;
                break;
            case "JoinUnion":
                joinUnion = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LeaveUnion":
                leaveUnion = widget.widgetGo;
                break;
            case "roleHead":
                roleHead = widget.widgetGo;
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
        messageItem = content as GuildMessagePanelItem;

        roleLevel.text = messageItem.roleLevel.ToString();
        messageDes.text = messageItem.desc;
        // The description goes to both labels, but messageDes is emptied below, so systemDes is
        // the one that shows it.
        systemDes.text = messageItem.desc;
        // setRoleInfo runs before the switch because it reactivates roleHead; the SYSTEM_NOTIFY
        // branch can then hide it without being undone.
        setRoleInfo();
        // The default layout is restored on every call, since an earlier call on the same item may
        // have hidden parts of it.
        NGUITools.SetActive(joinUnion.gameObject, false);
        NGUITools.SetActive(roleName.gameObject, true);
        NGUITools.SetActive(roleLevel.gameObject, true);
        NGUITools.SetActive(roleCareer.gameObject, true);
        NGUITools.SetActive(systemDes.gameObject, true);
        NGUITools.SetActive(messageDes.gameObject, true);
        messageDes.text = string.Empty;

        // Types not listed here keep the default layout set above.
        switch (messageItem.type)
        {
            // SYSTEM_PROCESSED shows string 60222 in joinUnion and hides messageDes and the career
            // icon.
            case (int)UnionMessagePanelType.SYSTEM_PROCESSED:
                {
                    joinUnion.text = ManualLangCommon.GetString(60222);
                    NGUITools.SetActive(joinUnion.gameObject, true);
                    NGUITools.SetActive(messageDes.gameObject, false);
                    NGUITools.SetActive(systemDes.gameObject, true);
                    NGUITools.SetActive(roleCareer.gameObject, false);
                    break;
                }
            // PLAYER_APPLY shows 60223 in joinUnion and hides messageDes, leaving the role info
            // visible.
            case (int)UnionMessagePanelType.PLAYER_APPLY:
                {
                    joinUnion.text = ManualLangCommon.GetString(60223);
                    NGUITools.SetActive(joinUnion.gameObject, true);
                    NGUITools.SetActive(messageDes.gameObject, false);

                    break;
                }
            case (int)UnionMessagePanelType.SYSTEM_NOTIFY:
                {
                    // Only a name equal to string.Empty hides the role parts, leaving just the
                    // system text; a null name keeps the default layout.
                    if (messageItem.roleName == string.Empty)
                    {
                        NGUITools.SetActive(messageDes.gameObject, false);
                        NGUITools.SetActive(roleHead, false);
                        NGUITools.SetActive(roleLevel.gameObject, false);
                        NGUITools.SetActive(roleName.gameObject, false);
                        NGUITools.SetActive(roleCareer.gameObject, false);
                        NGUITools.SetActive(systemDes.gameObject, true);
                        NGUITools.SetActive(messageDes.gameObject, false);
                    }
                    break;
                }
        }


    }

    /// <summary>
    /// Fills the role labels and career icon, shows roleHead, then loads an avatar for named roles
    /// or hides it for unnamed ones.
    /// </summary>
    void setRoleInfo()
    {
        roleName.text = messageItem.roleName;
        roleLevel.text = messageItem.roleLevel.ToString();
        roleFighting.text = messageItem.roleBattleScore.ToString();
        CommonTools.SetCareerIcon(roleCareer, messageItem.roleCareer);
        // A negative career skips setting the career head, so the head keeps whatever sprite it
        // had before.
        if (messageItem.roleCareer >= 0)
        {
            CommonTools.SetCareerHead(roleHead.GetComponent<UIIcon>(), messageItem.roleCareer, messageItem.headIcon);
        }
        NGUITools.SetActive(roleHead, true);

        // Created once for each item under roleHead's parent, so it shares roleHead's local space;
        // the success path copies roleHead's localPosition to place it there.
        if (roleIcon == null)
        {
            Object head = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
            roleIcon = NGUITools.AddChild(this.roleHead.transform.parent.gameObject, head as GameObject).GetComponent<AvatarComponent>();

        }

        if (roleIcon != null)
        {
            // BreakCallBack is called on every pass, before a new avatar request and before the
            // no-name branch.
            roleIcon.BreakCallBack();
        }

        if (!string.IsNullOrEmpty(messageItem.roleName))
        {
            // On success the avatar replaces roleHead at 100x100, one depth above it. On failure
            // roleHead is shown again and the avatar hidden.
            roleIcon.DateSet(messageItem.roleId.ToString(), (bool isSuccess) => {

                if (isSuccess)
                {
                    roleIcon.gameObject.SetActive(true);
                    roleHead.gameObject.SetActive(false);
                    roleIcon.SetSize(100, 100).SetDepth(roleHead.GetComponent<UIWidget>().depth + 1);
                    roleIcon.transform.localPosition = roleHead.transform.localPosition;
                }
                else
                {
                    roleIcon.gameObject.SetActive(false);
                    roleHead.gameObject.SetActive(true);
                }
            });
        }
        else
        {
            // With no role name the avatar is hidden and roleHead stays active as set above.
            if (roleIcon != null)
            {
                roleIcon.gameObject.SetActive(false);
            }
       }
    }


    /// <summary>
    /// Sends message 1716 with this row's role id as a string, its message type and agree set to
    /// true. OnDesagreeClick differs only in sending agree false.
    /// </summary>
    public void OnAgreeClick()
    {

        C1716_GuildReplyJoinReqMessage data = new C1716_GuildReplyJoinReqMessage();
        data.tarRoleIds = messageItem.roleId.ToString();
        data.type = messageItem.type;
        data.agree = true;

        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1716);
        notification.SetData(data);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnDesagreeClick()
    {
        C1716_GuildReplyJoinReqMessage data = new C1716_GuildReplyJoinReqMessage();
        data.tarRoleIds = messageItem.roleId.ToString();
        data.type = messageItem.type;
        data.agree = false;

        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1716);
        notification.SetData(data);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
}
