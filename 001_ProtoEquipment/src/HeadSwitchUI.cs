/*
 * Shows a scrollable grid of head icons from a head-list response and lets the player switch to an
 * owned one. OnStart sorts the response so owned heads come first and fills the grid. It marks the
 * current head as selected and used, then replays the selection event for it. Item event 0 updates
 * mCurSelect and shows either the switch button or the tip. The switch button sends message 1661
 * for mCurSelect and closes. OnStart relies on mGrid, so widget assembly must run before it.
 */
using ProtoRole;
using System.Linq;
using UnityEngine;

public class HeadSwitchUI : ASteinUIBase
{
    private ContainerWidget mGrid;
    private GameObject mSwitch;
    private UILabel mTip;

    private C1660_RoleHeadListRespMessage mMsg;

    /// <summary>
    /// Holds -1 until OnStart; afterwards it holds the icon id of the chosen head, not a list
    /// index.
    /// </summary>
    public int mCurSelect = -1;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case ("Tip"):
                mTip = widget.widgetGo.GetComponent<UILabel>();
                break;
            case ("Switch"):
                mSwitch = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickSwitch;
                break;
            case ("Close"):
                UIEventListener.Get(widget.widgetGo).onClick = (a) =>
                {
                    SelfClose(null);
                };
                break;
            case ("Grid"):
                mGrid = widget as ContainerWidget;
                mGrid.container.OnItemEvent += container_OnItemEvent;
                // Every grid cell is cloned from this prefab, with HeadSwitchItem ensured on it.
                HeadSwitchItem g = Module.LoadGameObject("HeadSwitchItem").EnsureComponent<HeadSwitchItem>();
                mGrid.SetPrefab(g);
                break;
        }
    }

    void container_OnItemEvent(int eventOp, ASUIItemBase item)
    {
        // Only event 0, the background click, is handled. Owned heads show the switch button;
        // unowned ones show the tip with the head's info text.
        if (eventOp == 0)
        {
            mCurSelect = (item as HeadSwitchItem).mHeadItem.icon;
            mSwitch.SetActive((item as HeadSwitchItem).mHeadItem.have);
            mTip.gameObject.SetActive(!(item as HeadSwitchItem).mHeadItem.have);
            mTip.text = (item as HeadSwitchItem).mHeadItem.info;
        }
    }

    public void OnClickSwitch(GameObject pObj)
    {
        // The lookup is by icon id, so a mCurSelect with no match sends nothing and leaves the
        // window open.
        RoleHeadItem item = mMsg.HeadIconList.Find(o => o.icon == mCurSelect);
        if (item != null)
        {
            if (!item.have)
            {
                AlertHelper.Text(item.info);
                return;
            }
            C1661_RoleHeadChangeReqMessage send = new C1661_RoleHeadChangeReqMessage();
            send.HeadType = 0;
            send.HeadIcon = mCurSelect;
            Albenor.Commons.Network.Notification sendMsg = GameServerHelper.GetInstance().GetMessage(1661);
            sendMsg.SetData(send);
            GameServerHelper.GetInstance().SendMessage(sendMsg);
            SelfClose(null);
        }
    }

    /// <summary>
    /// Sort comparer: owned heads go before unowned ones, and ties fall back to comparing the
    /// items' indices in HeadIconList. Example: [A not owned, B owned] sorts to [B, A].
    /// </summary>
    int compareHead(RoleHeadItem pItem, RoleHeadItem pItem1)
    {
        if (pItem.have && !pItem1.have)
        {
            return -1;
        }
        else if (!pItem.have && pItem1.have)
        {
            return 1;
        }
        return mMsg.HeadIconList.IndexOf(pItem).CompareTo(mMsg.HeadIconList.IndexOf(pItem1));
    }

    public override void OnStart(object param = null)
    {
        mMsg = param as C1660_RoleHeadListRespMessage;
        mCurSelect = RoleCharacter.GetInstance().RolePlayer.HeadIcon;
        // The response list itself is reordered before the grid is filled.
        mMsg.HeadIconList.Sort(compareHead);
        mGrid.SetContents(mMsg.HeadIconList.ToArray());
        // Resets the parent scroll view to its start, so the first, owned heads are in view.
        mGrid.widgetGo.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);
        foreach (ASUIItemBase i in mGrid.container.itemList)
        {
            (i as HeadSwitchItem).mBg.Set(RoleCharacter.GetInstance().RolePlayer.HeadIcon == (i as HeadSwitchItem).mHeadItem.icon);
            (i as HeadSwitchItem).mUsed.SetActive(RoleCharacter.GetInstance().RolePlayer.HeadIcon == (i as HeadSwitchItem).mHeadItem.icon);
            // Replays the click path for the worn head, so the switch button and tip start in the
            // matching state.
            if (RoleCharacter.GetInstance().RolePlayer.HeadIcon == (i as HeadSwitchItem).mHeadItem.icon)
            {
                container_OnItemEvent(0, i);
            }
        }
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnStop(object param = null)
    {
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
}
