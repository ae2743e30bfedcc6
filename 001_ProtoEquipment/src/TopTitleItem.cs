/*
 * A boss entry in a list. SetContentImpl fills the icon, name and refresh time from a TmlInfoItem
 * and colors the time by its refState. Clicking the TitleCol widget turns its toggle on, calls the
 * KillDevilOrder module with operation 18 and this item's data, then sends request 892 with the
 * entry's refGroupId to the game server. The widgets are bound by name in OnPostWidgetAssemble,
 * which must run before SetContentImpl.
 */
using UnityEngine;

public class TopTitleItem : ASUIItemBase
{
    private UILabel mMonsterNameLabel;
    private UILabel mAppearLabel;
    private UIIcon mIcon;
    private GameObject mBtn;
    /// <summary>
    /// Taken from the content so a later click can ask the server about this entry's group.
    /// </summary>
    private int mRefGroupId;

	public TopTitleItem()
	{
	}

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                mMonsterNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "appear":
                mAppearLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;

            case "TitleCol":
                
                mBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickTitleBtn;
                break;

        }
    }

    public override void OnAdd()
    {
        base.OnAdd();

        
    }

    public override void OnRemove()
    {
        base.OnRemove();
    }

    public override void SetContentImpl(object content)
    {
        ProtoTml.TmlInfoItem protoContent = content as ProtoTml.TmlInfoItem;
        mRefGroupId = protoContent.refGroupId;
        mIcon.IconID = protoContent.iconId;
        mMonsterNameLabel.text = protoContent.bossName;
        // The time text starts with one of two NGUI color prefixes, chosen by refState.
        if (protoContent.refState)
        {
            mAppearLabel.text = "[21CE31]" + protoContent.refTime;
        }
        else
        {
            mAppearLabel.text = "[5C443B]" + protoContent.refTime;
        }
    }

    /// <summary>
    /// 标题点击事件(请求恶魔城内容Boss)
    /// </summary>
    /// <param name="go"></param>
    public void OnClickTitleBtn(GameObject go)
    {
        // Requires a UIToggle on the TitleCol object and switches it on to mark this entry.
        mBtn.GetComponent<UIToggle>().Set(true);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineKillDevilOrder.MOUDLE_ID, 18, GetData());

        ProtoTml.C0892_TmlBossInfoReqMessage msg = new ProtoTml.C0892_TmlBossInfoReqMessage();
        msg.refGroupId = mRefGroupId;
        // The notification for id 892 matches the C0892 request type. The payload is attached with
        // SetData before SendMessage sends it.
        Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(892);
        message.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(message);
    }
}
