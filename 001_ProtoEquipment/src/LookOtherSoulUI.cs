using UnityEngine;
using ProtoLook;

/// <summary>
/// The look-other page for a player's shape-shift form (C1511): its name, level and battle score,
/// its attributes, and the elixirs it carries. The elixir rows (SoullnternalItem) read
/// SoulManager's look dictionaries, which GameMainManager fills before it opens this page. Like the
/// other look pages it stands on LookOtherUI.
/// </summary>
public class LookOtherSoulUI : ASteinUIBase
{
    private UILabel mNameLabel;
    private UILabel mLevelLabel;
    private UILabel mFightLabel;
    private ContainerWidget mAttriContain;
    private ContainerWidget mElixirContain;

    private C1511_LookShapeShiftingRespMessage mMsg1511;

    public override string DefaultLayer
    {
        get { return XBModuleDefine.LAYER_MAIN; }
    }

    public override string Displayer
    {
        get { return XBModuleDefine.DISPLAYER_MAIN; }
    }

    public override int[] BackBgUI
    {
        get { return new int[] { XBModuleDefine.DefineLookOther.MODULE_ID, XBModuleDefine.DefineLookOther.UI_MAIN }; }
    }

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
            case "AttriContain":
                mAttriContain = widget as ContainerWidget;
                mAttriContain.SetPrefab(SteinGeneralUtils.EnsureComponent<LookFaqiAttriItem>(Module.LoadGameObject("LookFaqiAttriTemplate")));
                break;
            case "ElixirContain":
                mElixirContain = widget as ContainerWidget;
                mElixirContain.SetPrefab(SteinGeneralUtils.EnsureComponent<SoullnternalItem>(Module.LoadGameObject("SoullnternalItem")));
                break;
            case "Close":
                UIEventListener.Get(widget.widgetGo).onClick = (o) => SelfClose();
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        // A null param leaves whatever was shown before.
        mMsg1511 = param as C1511_LookShapeShiftingRespMessage;
        if (mMsg1511 == null)
        {
            return;
        }

        mNameLabel.text = CommonTools.GetColorByQuality(mMsg1511.quality) + mMsg1511.name;
        mLevelLabel.text = mMsg1511.level.ToString();
        mFightLabel.text = mMsg1511.battleScore.ToString();

        mAttriContain.SetContents(mMsg1511.attrItem.ToArray());
        mAttriContain.container.Reposition();

        if (mMsg1511.elixirLoogItem != null)
        {
            mElixirContain.SetContents(mMsg1511.elixirLoogItem.elixirItems.ToArray());
            mElixirContain.container.Reposition();
        }
    }

    public override void OnOpenBegin()
    {
    }
}
