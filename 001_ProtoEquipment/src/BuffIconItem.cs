using UnityEngine;

/// <summary>
/// One buff icon in a buff row (the "small_buff_item" and "buff_item" prefabs). The content is
/// either a GameBuff of the role's sprite buffs or a RoleBuffListItem of the buff list reply;
/// either way the item shows the buff's icon id on the prefab's UIIcon.
/// </summary>
public class BuffIconItem : ASUIItemBase
{
    UIIcon mIcon;

    public override void SetContentImpl(object content)
    {
        int iconId = 0;
        if (content is GameBuff)
        {
            iconId = (content as GameBuff).icon;
        }
        else if (content is ProtoRole.RoleBuffListItem)
        {
            iconId = (content as ProtoRole.RoleBuffListItem).iconId;
        }
        if (mIcon == null)
        {
            mIcon = GetComponentInChildren<UIIcon>(true);
        }
        if (mIcon != null)
        {
            mIcon.IconID = iconId;
        }
    }
}
