/*
 * Renders one player row of the result list: head icon, name and seek count. A circular avatar,
 * created once per row, replaces the career head when the role's avatar loads, and the career head
 * stays if it does not.
 */
using UnityEngine;
using ProtoHideAndSeek;

public class HideAndSeekRankResultPlayer : ASUIItemBase
{
    private UIIcon mHeadIcon;
    private AvatarComponent roleIcon;
    private UILabel mNameLabel;
    private UILabel mCountLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Icon":
                mHeadIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Count":
                mCountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        HideAndSeekPlayerItem msg = content as HideAndSeekPlayerItem;
        // The career icon is shown again on each content set, so a reused row falls back to it
        // until the new avatar loads.
        mHeadIcon.gameObject.SetActive(true);
        CommonTools.SetCareerHead(mHeadIcon, msg.career, msg.headIcon);

        // The circular avatar container is added under the icon's parent only on the first call,
        // then reused.
        if (roleIcon == null)
        {
            GameObject headCircle_Prefab = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
            var headCircle = NGUITools.AddChild(mHeadIcon.transform.parent.gameObject, headCircle_Prefab);
            roleIcon = headCircle.GetComponent<AvatarComponent>();
        }
        // The avatar is requested by role id. On success it is shown at 76x76, one depth above the
        // icon, and the icon is hidden; on failure only the avatar is hidden.
        roleIcon.DateSet(msg.roleId.ToString(), isSuccess =>
        {
            // Unity's == null is also true for a destroyed object, so a callback arriving after
            // the row is gone does nothing.
            if (roleIcon == null)
                return;
            if (isSuccess)
            {
                roleIcon.gameObject.SetActive(true);
                mHeadIcon.gameObject.SetActive(false);
                roleIcon.SetSize(76, 76).SetDepth(mHeadIcon.GetComponent<UIWidget>().depth + 1);
            }
            else
                roleIcon.gameObject.SetActive(false);
        });

        mNameLabel.text = msg.name;
        // The count column shows the player's seekNum.
        mCountLabel.text = msg.seekNum.ToString();
    }
}
