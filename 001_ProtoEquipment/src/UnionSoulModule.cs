/*
 * Registers the union-soul screens (main, battle and result) with the module framework and passes
 * one custom command on to the battle screen while it is open. The same file defines the list
 * entry used to pick a shape type. That entry binds its child widgets by GameObject name during
 * assembly. SetContentImpl then fills them from a GuildTowerShapeItem, taking colours, sprite
 * names and text prefixes from the entry's one-based position (id + 1). Assembly has to finish
 * before content is set, because SetContentImpl uses every bound widget without a null check.
 */
using UnityEngine;
using ProtoGuildTower;
using Albenor.Commons.Network;


public class UnionSoulModule : ASteinModuleBase
{
    public override int ModuleID
    {
        get { return XBModuleDefine.DefineUnionSoul.MODULE_ID; }
    }

    public override string ModuleName
    {
        get { return "UnionSoul"; }
    }

    /// <summary>
    /// Operation 10 carries the payload that UnionSoulUI.RefreshLeft casts to a ranking message. If
    /// the battle screen is not open, the call does nothing and the payload is not kept anywhere.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation) {
        case 10:
            UnionSoulUI ui1 = GetOpennedUi(XBModuleDefine.DefineUnionSoul.UI_BATTLE) as UnionSoulUI;
            if (ui1 != null) {
                ui1.RefreshLeft(param);
            }
            break;
        }
    }

    protected override void RegistUIs()
    {
        // Each entry pairs a UI id from XBModuleDefine.DefineUnionSoul with a resource name and
        // the C# class to attach; all three are registered with isLua false.
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnionSoul.UI_MAIN, "UnionSoulMainUI", typeof (UnionSoulMainUI),isLua:false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnionSoul.UI_BATTLE, "UnionSoulUI", typeof (UnionSoulUI),isLua:false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineUnionSoul.UI_RESULT, "UnionSoulResultUI", typeof (UnionSoulResultUI), isLua: false));
    }
}
public class UnionSoulTypeTemplate : ASUIItemBase 
{
    /// <summary>
    /// mBtn, mFocus, mType and mColor are public, so code holding the item can read its toggle,
    /// focus marker, data and colour prefix after a click.
    /// </summary>
    public UIToggle mBtn;

    private UISprite mIcon;
    private UILabel mNameLabel;
    private UILabel mNumLabel;
    private UILabel mDescLabel;
    public GameObject mFocus;

    public ProtoGuildTower.GuildTowerShapeItem mType;
    public string mColor;

    /// <summary>
    /// A child whose name matches none of these cases leaves its field null, and SetContentImpl
    /// would then fail on it.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
        case "Click":
            mBtn = widget.widgetGo.GetComponent<UIToggle>();
            break;
        case "Icon":
            mIcon = widget.widgetGo.GetComponent<UISprite>();
            break;
        case "Name":
            mNameLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
        case "Num":
            mNumLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
        case "Desc":
            mDescLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
        case "Focus":
            mFocus = widget.widgetGo;
            break;
        }
    }
    public override void SetContentImpl(object content)
    {
        mType = content as GuildTowerShapeItem;
        // id is the zero-based position in the container, so the first entry (id 0) gets colour 1.
        // Any id of 3 or more gets an empty prefix.
        string color = GetTypeColor(id + 1);
        mColor = color;
        mNameLabel.text = color + mType.name;

        UISprite nameBgSprite = mNameLabel.transform.Find("NameBg").GetComponent<UISprite>();
        // For example, the second entry (id 1) uses sprite "title2" behind its name and sprite "2"
        // as its icon.
        nameBgSprite.spriteName = "title" + (id + 1);

        mIcon.spriteName = (id+1).ToString();

        // A count of zero or less clears the label instead of showing a number; otherwise
        // localized format string 27433 receives the count.
        if (mType.num > 0) {
            mNumLabel.text = color + string.Format(ManualLangCommon.GetString(27433), mType.num);
        } else {
            mNumLabel.text = string.Empty;
        }
        color = GetTypeDescColor(id + 1);
        mDescLabel.text = color + mType.desc;
        // The toggle is re-enabled and unchecked and the focus marker is hidden on every fill, so
        // each filled entry starts unselected.
        mBtn.enabled = true;
        mBtn.Set(false);

        mFocus.SetActive(false);
    }

    //FFB4B4 97DF9A AEEBFF
    public string GetTypeDescColor(int id) {
        // Returns the NGUI colour tag for the description of entries 1 to 3, and an empty string
        // for any other id.
        switch (id) {
        case 1:
            return "[FFB4B4]";
        case 2:
            return "[97DF9A]";
        case 3:
            return "[AEEBFF]";
        }
        return string.Empty;
    }
    /// <summary>
    /// Uses the same 1 to 3 mapping as GetTypeDescColor but returns CommonTools colour constants,
    /// which prefix the name and count labels.
    /// </summary>
    public string GetTypeColor(int id) {
        switch(id)
        {
            case 1:
                return CommonTools.Red;
            case 2:
                return CommonTools.Green;
            case 3:
                return CommonTools.Blue;
        }

        return string.Empty;
    }

    /// <summary>
    /// Raises only the generic click event; whoever listens to the item decides what selecting it
    /// means.
    /// </summary>
    public void OnClickSelect()
    {
        InvokeItemEvent(ASUIItemBase.ITEM_EVENT_CLICK);
    }
}
