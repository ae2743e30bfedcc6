/*
 * Lets the player choose what goes into one wardrobe slot. OnStart takes the slot as a
 * WardrobeInfoItem, copies its type and current instanceId into static fields that
 * WardrobeSelectTemplate reads, shows the matching category tab and fills the list through
 * RefreshContain. Choosing an entry sends a 1422 change request for the slot and closes the panel.
 * The list order comes from the Compare methods and WardrobeManager's slot state.
 */
using ProtoFashion;
using ProtoMount;
using ProtoWardrobe;
using Albenor.Commons.Network;
using System.Collections.Generic;
using UnityEngine;

public class WardrobeSelectUI : ASteinUIBase
{
    private UITable mTable;
    private UIToggle mFashioBtn;
    private UIToggle mWingBtn;
    private UIToggle mMountBtn;

    private ContainerWidget mContain;
    private UILabel mDefaulLabel;

    /// <summary>
    /// Shared with WardrobeSelectTemplate, so both must be set before rows are filled. Tab clicks
    /// change mType, while mInstanceID keeps the slot's current instance.
    /// </summary>
    public static int mType;
    public static string mInstanceID;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) 
        {
            case "Table":
                this.mTable = widget.widgetGo.GetComponent<UITable>();
                break;
            case "FashionBtn":
                this.mFashioBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "WingBtn":
                this.mWingBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "MountBtn":
                this.mMountBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Contain":
                this.mContain = widget as ContainerWidget;
                break;
            case "Default":
                this.mDefaulLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    /// <summary>
    /// The slot being edited. Its indexId goes into the change request, and its instanceId and
    /// funcType decide which item is pinned first.
    /// </summary>
    private WardrobeInfoItem mData;
    /// <summary>
    /// A slot type of 1, 2 or 3 shows only that category's tab, already selected. Any other type
    /// falls back to fashion with all three tabs visible, so the player can switch.
    /// </summary>
    public override void OnStart(object param = null)
    {
        this.mData = param as WardrobeInfoItem;
        WardrobeSelectUI.mType = this.mData.type;
        WardrobeSelectUI.mInstanceID = this.mData.instanceId;
        switch(WardrobeSelectUI.mType)
        {
            case 1:
                this.mFashioBtn.Set(true);
                this.mWingBtn.Set(false);
                this.mMountBtn.Set(false);
                this.mFashioBtn.gameObject.SetActive(true);
                this.mWingBtn.gameObject.SetActive(false);
                this.mMountBtn.gameObject.SetActive(false);
                break;
            case 2:
                this.mFashioBtn.Set(false);
                this.mWingBtn.Set(true);
                this.mMountBtn.Set(false);
                this.mFashioBtn.gameObject.SetActive(false);
                this.mWingBtn.gameObject.SetActive(true);
                this.mMountBtn.gameObject.SetActive(false);
                break;
            case 3:
                this.mFashioBtn.Set(false);
                this.mWingBtn.Set(false);
                this.mMountBtn.Set(true);
                this.mFashioBtn.gameObject.SetActive(false);
                this.mWingBtn.gameObject.SetActive(false);
                this.mMountBtn.gameObject.SetActive(true);
                break;
            default:
                WardrobeSelectUI.mType = 1;
                this.mFashioBtn.Set(true);
                this.mWingBtn.Set(false);
                this.mMountBtn.Set(false);
                this.mFashioBtn.gameObject.SetActive(true);
                this.mWingBtn.gameObject.SetActive(true);
                this.mMountBtn.gameObject.SetActive(true);
                break;
        }
        // The table is enabled, repositioned now and flagged to reposition again, so the layout
        // reflects the tabs just shown or hidden.
        this.mTable.enabled = true;
        this.mTable.Reposition();
        this.mTable.repositionNow = true;

        this.RefreshContain(WardrobeSelectUI.mType);
        // Removing before adding keeps a single subscription even if OnStart runs again on the
        // same instance; OnStop removes it.
        this.mContain.container.OnItemEvent -= this.ContainTemplateInvoke;
        this.mContain.container.OnItemEvent += this.ContainTemplateInvoke;
    }
    public override void OnOpenBegin()
    {

    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        this.mContain.SetPrefab(
            SteinGeneralUtils.EnsureComponent<WardrobeSelectTemplate>(this.Module.LoadGameObject("WardrobeSelectTemplate")));
    }


    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }
    public override void OnStop(object param = null)
    {
        this.mContain.container.OnItemEvent -= this.ContainTemplateInvoke;
    }
    public void OnClickClose()
    {
        this.SelfClose(null);
    }

    /// <summary>
    /// Builds the request from the edited slot's indexId, the clicked row's mID and the current
    /// category, sends it, and closes without waiting for the reply. eventOp is not checked, so any
    /// item event from the container sends a request.
    /// </summary>
    public void ContainTemplateInvoke(int eventOp, ASUIItemBase item)
    {
        WardrobeSelectTemplate i = item as WardrobeSelectTemplate;
        C1422_WardrobeChangeReqMessage msg = new C1422_WardrobeChangeReqMessage();
        msg.indexId = this.mData.indexId;
        msg.instanceId = i.mID;
        msg.funcType = WardrobeSelectUI.mType;
        Notification n = GameServerHelper.GetInstance().GetMessage(1422);
        n.SetData<C1422_WardrobeChangeReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(n);
        this.SelfClose(null);
    }

    /// <summary>
    /// Tab handlers change mType but not mData.funcType, so the current item is pinned only on the
    /// tab that matches the slot's content.
    /// </summary>
    public void OnClickFashion()
    {
        WardrobeSelectUI.mType = 1;
        this.RefreshContain(WardrobeSelectUI.mType);
    }
    public void OnClickWing()
    {
        WardrobeSelectUI.mType = 2;
        this.RefreshContain(WardrobeSelectUI.mType);
    }
    public void OnClickMount()
    {
        WardrobeSelectUI.mType = 3;
        this.RefreshContain(WardrobeSelectUI.mType);
    }

    /// <summary>
    /// Values outside 1 to 3 are treated as fashion, the same fallback OnStart uses.
    /// </summary>
    private void RefreshContain(int type)
    {
        if (type <= 0 || type > 3)
            type = 1;
        switch (type)
        {
            case 1:
                this.RefreshFashions();
                break;
            case 2:
                this.RefreshWings();
                break;
            case 3:
                this.RefreshMounts();
                break;
        }
    }

    /// <summary>
    /// With no active fashions, the list is cleared and a localized placeholder message is shown.
    /// Otherwise the items are sorted by CompareFashion. When the slot holds a fashion (instanceId
    /// not "-1" and funcType 1), that fashion is added first and the rest follow in sorted order.
    /// Otherwise the sorted array replaces the contents in one call.
    /// </summary>
    private void RefreshFashions()
    {
        List<FashionDataItem> list = FashionDataManager.GetInstance().GetActiveList();
        if (list == null || list.Count <= 0)
        {
            this.mContain.container.Clear();
            this.mDefaulLabel.gameObject.SetActive(true);
            this.mDefaulLabel.text = ManualLangCommon.GetString(23213);
            return;
        }
        else
        {
            this.mDefaulLabel.gameObject.SetActive(false);
        }

        bool needReposition = !WardrobeManager.GetInst().IsEmpty(this.mData.instanceId) && this.mData.funcType == 1;
        list.Sort(this.CompareFashion);
        if (!needReposition)
        {
            this.mContain.SetContents(list.ToArray());
            this.mContain.container.Reposition();
        }
        else
        {
            this.mContain.container.Clear();
            // Example: sorted ids 7, 3, 9 with instanceId "3" give rows 3, 7, 9. If no id matches,
            // the first loop adds nothing and the second adds every item.
            for (int i = 0; i < list.Count; ++i)
            {
                if (this.mData.instanceId.Equals(list[i].id.ToString()))
                {
                    this.mContain.container.AddItem(list[i]);
                    break;
                }
            }
            for (int i = 0; i < list.Count; ++i)
            {
                if (!this.mData.instanceId.Equals(list[i].id.ToString()))
                {
                    this.mContain.container.AddItem(list[i]);
                }
            }
            this.mContain.container.Reposition();
        }
    }
    /// <summary>
    /// Same flow as RefreshFashions over active wing shapes, pinning when the slot holds a wing
    /// (funcType 2).
    /// </summary>
    private void RefreshWings()
    {
        List<MountShapeItem> list = WingManager.GetInst().GetActiveList();
        if (list == null || list.Count <= 0)
        {
            this.mContain.container.Clear();

            this.mDefaulLabel.gameObject.SetActive(true);
            this.mDefaulLabel.text = ManualLangCommon.GetString(23214);
            return;
        }
        else
        {
            this.mDefaulLabel.gameObject.SetActive(false);
        }

        bool needReposition = !WardrobeManager.GetInst().IsEmpty(this.mData.instanceId) && this.mData.funcType == 2;
        list.Sort(this.CompareWing);
        if (!needReposition)
        {
            this.mContain.SetContents(list.ToArray());
            this.mContain.container.Reposition();
        }
        else
        {
            this.mContain.container.Clear();
            for (int i = 0; i < list.Count; ++i)
            {
                if (this.mData.instanceId.Equals(list[i].id.ToString()))
                {
                    this.mContain.container.AddItem(list[i]);
                    break;
                }
            }
            for (int i = 0; i < list.Count; ++i)
            {
                if (!this.mData.instanceId.Equals(list[i].id.ToString()))
                {
                    this.mContain.container.AddItem(list[i]);
                }
            }
            this.mContain.container.Reposition();
        }
    }
    /// <summary>
    /// Same flow over active mount shapes, pinning when the slot holds a mount (funcType 3).
    /// </summary>
    private void RefreshMounts()
    {
        List<MountShapeItem> list = MountManager.GetInst().GetActiveList();
        if (list == null || list.Count <= 0)
        {
            this.mContain.container.Clear();
            this.mDefaulLabel.gameObject.SetActive(true);
            this.mDefaulLabel.text = ManualLangCommon.GetString(23215);
            return;
        }
        else
        {
            this.mDefaulLabel.gameObject.SetActive(false);
        }
      
        bool needReposition = !WardrobeManager.GetInst().IsEmpty(this.mData.instanceId) && this.mData.funcType == 3;

        list.Sort(this.CompareMount);

        if (!needReposition)
        {
            this.mContain.SetContents(list.ToArray());
            this.mContain.container.Reposition();
        }
        else
        {
            this.mContain.container.Clear();
            for (int i = 0; i < list.Count; ++i)
            {
                if (this.mData.instanceId.Equals(list[i].id.ToString()))
                {
                    this.mContain.container.AddItem(list[i]);
                    break;
                }
            }
            for (int i = 0; i < list.Count; ++i)
            {
                if (!this.mData.instanceId.Equals(list[i].id.ToString()))
                    this.mContain.container.AddItem(list[i]);
            }
            this.mContain.container.Reposition();
        }
    }

    /// <summary>
    /// Puts items not in any type 1 slot before placed ones, then higher quality first, then higher
    /// battle score first; a full tie returns 0. Example: unplaced quality 3 against placed quality
    /// 5 gives -1, so the unplaced item comes first despite its lower quality.
    /// </summary>
    public int CompareFashion(FashionDataItem a, FashionDataItem b)
    {
        // IsIn runs up to four times per comparison, and each call scans the slot list.
        if (!WardrobeManager.GetInst().IsIn(1, a.id) && WardrobeManager.GetInst().IsIn(1, b.id))
            return -1;
        else if (WardrobeManager.GetInst().IsIn(1, a.id) && !WardrobeManager.GetInst().IsIn(1, b.id))
            return 1;

        if (a.quality > b.quality)
            return -1;
        else if (a.quality < b.quality)
            return 1;
        if (a.battleScore > b.battleScore)
            return -1;
        else if (a.battleScore < b.battleScore)
            return 1;
        return 0;
    }
    /// <summary>
    /// Same ordering as CompareFashion, checking placement in type 2 slots.
    /// </summary>
    public int CompareWing(MountShapeItem a, MountShapeItem b)
    {
        if (!WardrobeManager.GetInst().IsIn(2, a.id) && WardrobeManager.GetInst().IsIn(2, b.id))
            return -1;
        else if (WardrobeManager.GetInst().IsIn(2, a.id) && !WardrobeManager.GetInst().IsIn(2, b.id))
            return 1;

        if (a.quality > b.quality)
            return -1;
        else if (a.quality < b.quality)
            return 1;
        if (a.battleScore > b.battleScore)
            return -1;
        else if (a.battleScore < b.battleScore)
            return 1;
        return 0;
    }
    /// <summary>
    /// Same ordering, checking placement in type 3 slots.
    /// </summary>
    public int CompareMount(MountShapeItem a, MountShapeItem b)
    {
        if (!WardrobeManager.GetInst().IsIn(3, a.id) && WardrobeManager.GetInst().IsIn(3, b.id))
            return -1;
        else if (WardrobeManager.GetInst().IsIn(3, a.id) && !WardrobeManager.GetInst().IsIn(3, b.id))
            return 1;

        if (a.quality > b.quality)
            return -1;
        else if (a.quality < b.quality)
            return 1;
        if (a.battleScore > b.battleScore)
            return -1;
        else if (a.battleScore < b.battleScore)
            return 1;
        return 0;
    }
}
