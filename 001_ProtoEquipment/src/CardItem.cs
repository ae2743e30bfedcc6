/*
 * Shows one puzzle card entry in a list. Widget assembly captures the name and description labels,
 * and SetContentImpl fills them from a PuzzleDataItem. Clicking the entry sends message 880 to the
 * server with the card's groupId. UpdateContents reloads the item from LungCardInfoManager by the
 * same groupId, replaces the stored data and redraws the labels. SetContentImpl relies on both
 * labels having been assembled first.
 */
using UnityEngine;
using ProtoPuzzle;

public class CardItem : ASUIItemBase
{
    private SUILableWidget cardName = null;
    private SUILableWidget openDes = null;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "name":
                cardName = widget as SUILableWidget;
                // ResizeFreely lets the label grow to fit its text, including any "+N" suffix.
                cardName.lable.overflowMethod = UILabel.Overflow.ResizeFreely;
                break;
            case "des":
                openDes = widget as SUILableWidget;
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        var item = content as PuzzleDataItem;
        var name = item.puzzleName.Trim();
        // With puzzleName " Foo " and strengthenLevel 2 the label reads "Foo+2"; at level 0 or
        // below it reads just "Foo".
        if (item.strengthenLevel > 0)
        {
            cardName.Text = string.Format("{0}+{1}", name, item.strengthenLevel);
        }
        else
        {
            cardName.Text = name;
        }

        if (RoleCharacter.GetInstance().Level >= item.openLevel)
        {
            openDes.Text = string.Empty;
        }
        else
        {
            // "[ff0000]" is an NGUI colour tag that shows text string 24003 in red, with openLevel
            // filled in, while the role is below the open level.
            openDes.Text = string.Format("[ff0000]" + ManualLangCommon.GetString(24003), item.openLevel);
        }
        // Assigning onClick replaces any earlier handler, so calling this for each new content
        // does not stack handlers.
        UIEventListener.Get(this.gameObject).onClick = SelfObjOnClick;
    }

    public void SelfObjOnClick(GameObject go)
    {
        var message = new C0880_PuzzleInfoReqMessage();
        // groupId comes from the current _itemData, so after UpdateContents it uses the replaced
        // item.
        message.groupId = (_itemData as PuzzleDataItem).groupId;
        var n = GameServerHelper.GetInstance().GetMessage(880);
        n.SetData(message);
        GameServerHelper.GetInstance().SendMessage(n);


    }

    //更新光幕内容
    public void UpdateContents()
    {
        var item = LungCardInfoManager.GetInstance().GetCardItemByGroupId((_itemData as PuzzleDataItem).groupId);
        // The manager's item replaces the stored data, so later clicks and refreshes read it.
        _itemData = item;
        var name = item.puzzleName.Trim();
        if (item.strengthenLevel > 0)
        {
            cardName.Text = string.Format("{0}+{1}", name, item.strengthenLevel);
        }
        else
        {
            cardName.Text = name;
        }

        if (RoleCharacter.GetInstance().Level >= item.openLevel)
        {
            openDes.Text = string.Empty;
        }
        else
        {
            // Unlike SetContentImpl, this text has no red colour prefix.
            openDes.Text = string.Format(ManualLangCommon.GetString(24003), item.openLevel);
        }
    }
}
