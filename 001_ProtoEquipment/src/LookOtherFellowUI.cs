/*
 * Shows another player's partner lineup from a look-up response message. The message kept by
 * OnStart lists formation groups, and each group becomes a tab. Selecting a tab lays out that
 * group's slot points and fills the occupied slots with partner icons. Clicking a slot fills the
 * detail panel with that partner's name, battle score, stars, attributes and skills. Static data
 * (name, quality, tribe, icon) comes from FellowManager by id, while per-player values come from
 * the message, so the message has to be set before the window opens.
 */
using ProtoBuf;
using ProtoCommon;
using ProtoLook;
using ProtoPartner;
using LormeZa;
using UnityEngine;
using static XBActorCommon;

public class LookOtherFellowUI : ASteinUIBase
{
    private ContainerWidget mTabContain;
    private ContainerWidget mContain;

    private ContainerWidget mAttriContain;
    private ContainerWidget mSkillContain;
    private ContainerWidget mStarContain;

    private UILabel mNameLabel;
    private UILabel mLevelLabel;
    private UILabel mFightLabel;

    /// <summary>
    /// Response stored by OnStart. OnOpenComplete reads it to build the tabs, and
    /// TabContainerItemEvent reads it to find each group's battle slots.
    /// </summary>
    private C1512_LookPartnerRespMessage mMsg1512;


    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override int[] BackBgUI
    {
        get { return new[] { 31, 0 }; }
    }


    /// <summary>
    /// Runs once per assembled child widget, and the child's GameObject name decides which field it
    /// binds to; unmatched names are ignored. Containers get their item prefab here, and the tab
    /// and slot containers subscribe to item events so that clicks route back into this window.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level":
                mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Fight":
                mFightLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Tab":
                mTabContain = widget as ContainerWidget;
                // Tab selections arrive in TabContainerItemEvent.
                mTabContain.container.OnItemEvent += TabContainerItemEvent;
                var grouptab = SteinGeneralUtils.EnsureComponent<LookFellowGroupTabTemplate>(
                    Module.LoadGameObject("LookFellowGroupTabTemplate"));
                mTabContain.SetPrefab(grouptab);
                break;
            case "Contain":
                mContain = widget as ContainerWidget;
                mContain.container.OnItemEvent += ContainerItemEvent;
                // Slot items are LookFellowTemplate components attached to the group template
                // prefab.
                var item = SteinGeneralUtils.EnsureComponent<LookFellowTemplate>(
                    Module.LoadGameObject("LookFellowGroupTemplate"));
                mContain.SetPrefab(item);
                break;
            case "StarContain":
                // No prefab is set here, because RefreshFellow draws the stars straight into this
                // widget's GameObject.
                mStarContain = widget as ContainerWidget;
                break;
            case "AttriContain":
                mAttriContain = widget as ContainerWidget;
                var attri = SteinGeneralUtils.EnsureComponent<LookFellowAttriItem>(
                    Module.LoadGameObject("LookFellowAttriTemplate"));
                mAttriContain.SetPrefab(attri);
                break;
            case "SkillContain":
                mSkillContain = widget as ContainerWidget;
                var skill = SteinGeneralUtils.EnsureComponent<LookFellowSkillItem>(
                    Module.LoadGameObject("LookFellowSkillTemplate"));
                mSkillContain.SetPrefab(skill);
                break;
            default:
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        // A null parameter keeps whatever message was stored before. A parameter of another type
        // casts to null.
        if (param == null)
        {
            return;
        }

        mMsg1512 = param as C1512_LookPartnerRespMessage;
    }

    public override void OnOpenBegin()
    {
    }

    /// <summary>
    /// Rebuilds the tab strip with one tab per message group, in message order, using the group
    /// data FellowManager returns for each groupId. For example, groups with ids 5 and 8 become
    /// tabs 0 and 1. Clicking tab 0 then runs TabContainerItemEvent, which fills the slot grid and
    /// the detail panel when the window opens.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        mTabContain.container.Clear();
        for(int i = 0; i < mMsg1512.groupItems.Count; i++)
        {
            LookPartnerGroupItem group = mMsg1512.groupItems[i];
            PartnerGroupItem partnerGroup = FellowManager.GetInst().GetGroup(group.groupId);
            mTabContain.container.AddItem(partnerGroup);
        }
        mTabContain.container.Reposition();
        // Tab 0 already switched its toggle on in SetContentImpl because its id is 0.
        // OnClickSelect sets the toggle again and fires the item event.
        var first = mTabContain.container.GetItem(0) as LookFellowGroupTabTemplate;
        first.OnClickSelect();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnStop(object param = null)
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }


    /// <summary>
    /// Handles a tab selection. It lays out the group's slot points, then finds the message group
    /// with the same groupId and fills its battle slots. If no groupId matches, index stays 0 and
    /// the first message group is used.
    /// </summary>
    public void TabContainerItemEvent(int eventOp, ASUIItemBase item)
    {
        LookFellowGroupTabTemplate grouptemplate = item as LookFellowGroupTabTemplate;
        // Each slot's SetContentImpl places it at its point and resets it to the empty state
        // before any partner is drawn.
        mContain.SetContents(grouptemplate.mGroup.pointItems.ToArray());
        int index = 0;
        for (int i = 0; i < mMsg1512.groupItems.Count; i++)
        {
            if (mMsg1512.groupItems[i].groupId == grouptemplate.mGroup.groupId)
            {
                index = i;
                break;
            }
        }
        bool hasfirstselect = false;
        for (int i = 0; i < mMsg1512.groupItems[index].battleItem.Count; i++)
        {
            LookPartnerBattleItem battleitem = mMsg1512.groupItems[index].battleItem[i];
            // indexId is the slot's position in the container, so a battle item with indexId 2
            // fills the third point of the group.
            LookFellowTemplate itemCon = mContain.container.GetItem(battleitem.indexId) as LookFellowTemplate;
            itemCon.RefreshIcon(battleitem);

            // Only the first battle item with a positive partnerId is auto-selected. For example,
            // items with partnerId 0, 17 and 23 select the slot holding 17, and that selection
            // fills the detail panel.
            if (!hasfirstselect && battleitem.partnerId > 0)
            {
                itemCon.OnClickSelect();
                hasfirstselect = true;
            }
        }
    }


    /// <summary>
    /// Slot click handler. It shows the battle item the slot last received through RefreshIcon. A
    /// slot that was never refreshed has a null mFellow, so RefreshFellow returns without changing
    /// anything.
    /// </summary>
    public void ContainerItemEvent(int eventOp, ASUIItemBase item)
    {
        LookFellowTemplate itemCon = item as LookFellowTemplate;
        RefreshFellow(itemCon.mFellow);
    }

    /// <summary>
    /// Fills the detail panel from one battle item. If the item is null, or FellowManager has no
    /// base entry for its partnerId, the labels and lists keep the previous partner's values.
    /// </summary>
    void RefreshFellow(LookPartnerBattleItem fellow)
    {
        if (fellow == null)
        {
            return;
        }

        PartnerBaseItem fellowbase = FellowManager.GetInst().GetFellow(fellow.partnerId);
        if (fellowbase == null)
        {
            return;
        }

        // The name starts with the quality colour code. The tribe name follows after three spaces,
        // in the fixed General_Black colour.
        mNameLabel.text = CommonTools.GetColorByQuality(fellowbase.quality) + fellowbase.partnerName + "   " +
                          CommonTools.General_Black + CommonTools.GetFellowTribeName(fellowbase.tribeId);
        mFightLabel.text = fellow.battleScore.ToString();
        CommonTools.SetAnqiPrecisionGrid(mStarContain.widgetGo, fellow.star, 0);

        mAttriContain.container.Clear();
        // Attribute and skill rows come from the per-player message and are rendered by
        // LookFellowAttriItem and LookFellowSkillItem.
        mAttriContain.SetContents(fellow.attrItem.ToArray());
        mAttriContain.container.Reposition();

        mSkillContain.container.Clear();
        mSkillContain.SetContents(fellow.skillItem.ToArray());
        mSkillContain.container.Reposition();
    }
}


/// <summary>
/// Tab item for one partner group. It shows the group name in two labels and raises item event 0
/// when selected.
/// </summary>
public class LookFellowGroupTabTemplate : ASUIItemBase
{
    private UIToggle mClick;
    private UIButton mClickBtn;
    private UILabel mNameLabel;
    private UILabel mNameLabel2;
    private GameObject mLock;

    /// <summary>
    /// Set by SetContentImpl. TabContainerItemEvent reads its point list and groupId.
    /// </summary>
    public PartnerGroupItem mGroup;

    public LookFellowGroupTabTemplate()
    {
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Click":
                mClick = widget.widgetGo.GetComponent<UIToggle>();
                mClickBtn = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "Label":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Label2":
                mNameLabel2 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Lock":
                mLock = widget.widgetGo;
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mGroup = content as PartnerGroupItem;
        // Only the item with id 0 starts toggled on, which matches the first-tab selection in
        // OnOpenComplete.
        mClick.Set(id == 0);
        mNameLabel.text = mGroup.groupName;
        mNameLabel2.text = mGroup.groupName;
        // The lock marker is hidden for every group in this view.
        mLock.SetActive(false);
    }

    /// <summary>
    /// Switches the toggle on and fires event 0. The owning window receives it through the
    /// container's OnItemEvent subscription.
    /// </summary>
    public void OnClickSelect()
    {
        mClick.Set(true);
        InvokeItemEvent(0);
    }
}


/// <summary>
/// Slot item placed at one group point. It shows either an empty hint or a partner's icon, level
/// and quality.
/// </summary>
public class LookFellowTemplate : ASUIItemBase
{
    private UIToggle mClick;
    private UIButton mClickBtn;
    private UISprite mClickSpr;
    private UIIcon mIcon;
    private UILabel mLevel;
    private UISprite mQuality;

    private UILabel mHint;

    private GameObject mFocus;
    private UILabel mLockLabel;

    /// <summary>
    /// Battle item last passed to RefreshIcon, which ContainerItemEvent reads on click. ClearIcon
    /// does not reset it.
    /// </summary>
    public LookPartnerBattleItem mFellow;

    public LookFellowTemplate()
    {
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Click":
                mClick = widget.widgetGo.GetComponent<UIToggle>();
                mClickBtn = widget.widgetGo.GetComponent<UIButton>();
                mClickSpr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Hint":
                mHint = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Lock":
                mLockLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Focus":
                mFocus = widget.widgetGo;
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        PartnerGroupPointItem item = content as PartnerGroupPointItem;
        // Point coordinates are local to the container, and z is fixed at 0.
        gameObject.transform.localPosition = new UnityEngine.Vector3(item.x, item.y, 0);
        ClearIcon();
    }

    /// <summary>
    /// Puts the slot in its empty state: toggle and button disabled, and icon, focus and lock
    /// hidden. Slot 0 is rotated 45 degrees and gets string 73002. Every other slot has no rotation
    /// and gets string 73062.
    /// </summary>
    public void ClearIcon()
    {
        mClick.enabled = false;
        mClick.Set(false);
        mClickBtn.enabled = false;
        if (id == 0)
        {
            mClickSpr.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 45));
        }
        else
        {
            mClickSpr.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
        }
        mIcon.gameObject.SetActive(false);
        mFocus.SetActive(false);
        mLockLabel.gameObject.SetActive(false);
        mHint.text = ManualLangCommon.GetString(id == 0 ? 73002 : 73062);
    }

    /// <summary>
    /// Switches the slot to its occupied state. The level comes from the message, and the icon and
    /// quality come from FellowManager's base data for partnerId. The toggle and button are
    /// re-enabled so the slot accepts clicks.
    /// </summary>
    public void RefreshIcon(LookPartnerBattleItem fellow)
    {
        mFellow = fellow;
        mLevel.text = mFellow.level.ToString();
        PartnerBaseItem fellowbase = FellowManager.GetInst().GetFellow(mFellow.partnerId);
        mIcon.gameObject.SetActive(true);
        mIcon.IconID = fellowbase.iconId;
        CommonTools.SetQuality(mQuality, fellowbase.quality);
        mClick.Set(false);
        mFocus.SetActive(false);
        mClick.enabled = true;
        mClickBtn.enabled = true;
    }

    /// <summary>
    /// Fires event 0 without touching the toggle, unlike the tab's OnClickSelect.
    /// </summary>
    public void OnClickSelect()
    {
        InvokeItemEvent(0);
    }
}

/// <summary>
/// Row for one attribute: its name, its formatted value and, when nonzero, its formatted change.
/// </summary>
public class LookFellowAttriItem : ASUIItemBase
{
    private UILabel mName;
    private UILabel mValue;
    private UILabel mAdd;
    private GameObject mLine;

    public LookFellowAttriItem()
    {
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Value":
                mValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Add":
                mAdd = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Sprite":
                mLine = widget.widgetGo;
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Null content leaves the row's labels unchanged.
        if (content == null)
        {
            return;
        }
        AttriTypeValueWithChangedItem attri = content as AttriTypeValueWithChangedItem;
        mName.text = PropertyDefine.GetAttName(attri.attriType);
        mValue.text = CommonTools.GetAttrValue(attri.attriType, attri.attriValue);
        // A change of 0 leaves the Add label empty instead of showing a formatted zero.
        if (attri.attriChanged != 0)
        {
            mAdd.text = CommonTools.GetAttrValue(attri.attriType, attri.attriChanged);
        }
        else
        {
            mAdd.text = string.Empty;
        }
    }
}

/// <summary>
/// Row for one skill showing its icon and level. Clicking the background opens the skill detail
/// window.
/// </summary>
public class LookFellowSkillItem : ASUIItemBase
{
    private UIIcon mIcon;
    private UILabel mLevel;

    private LookSkillItem mSkill;

    public LookFellowSkillItem()
    {
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Bg":
                // Opens the fellow module's skill UI with this row's LookSkillItem.
                UIEventListener.Get(widget.widgetGo).onClick = OnBgClick;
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
        mSkill = content as LookSkillItem;
        mIcon.IconID = mSkill.iconId;
        mLevel.text = mSkill.skillLevel.ToString();
    }

    public void OnBgClick(GameObject pObj)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_SKILL_UI, mSkill);
    }
}
