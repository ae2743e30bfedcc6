/*
 * Renders one selectable fashion, wing or mount entry, showing its quality frame, icon, coloured
 * name and battle score. SetContentImpl reads the static mType and mInstanceID set by
 * WardrobeSelectUI.OnStart to decide whether to show the placement marker. A click raises item
 * event 0, which WardrobeSelectUI turns into a change request carrying mID.
 */
using ProtoFashion;
using ProtoMount;

public class WardrobeSelectTemplate : ASUIItemBase
{
    private UIButton mBtn;
    private UISprite mQuality;
    private UIIcon mIcon;
    private UILabel mNameLabel;
    private UISprite mType;
    private UILabel mFightLabel;
    private UISprite mSetting;

    /// <summary>
    /// String form of the shown item's id, sent as the instanceId of the change request.
    /// </summary>
    public string mID;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) 
        {
            case "Click":
                this.mBtn = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "Quality":
                this.mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Icon":
                this.mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Name":
                this.mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Type":
                this.mType = widget.widgetGo.GetComponent<UISprite>();
                // The type sprite is hidden as soon as it is bound, and nothing here shows it
                // again.
                this.mType.gameObject.SetActive(false);
                break;
            case "Fight":
                this.mFightLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Setting":
                this.mSetting = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        FashionDataItem fashion = content as FashionDataItem;
        if (fashion != null)
        {
            this.mID = fashion.id.ToString();
            CommonTools.SetQuality(this.mQuality, fashion.quality);
            this.mIcon.IconID = fashion.iconId;
            this.mNameLabel.text = CommonTools.GetColorByQuality(fashion.quality) + fashion.name;
            this.mFightLabel.text =fashion.battleScore.ToString();

            // The marker appears only when this fashion already sits in a slot of the current
            // type. One sprite is used when its id equals mInstanceID, the slot being edited, and
            // the other when it sits in a different slot.
            bool hasLoad = WardrobeManager.GetInst().IsIn(WardrobeSelectUI.mType, fashion.id);
            this.mSetting.gameObject.SetActive(hasLoad);
            if (hasLoad)
            {
                this.mSetting.spriteName = WardrobeSelectUI.mInstanceID.Equals(fashion.id.ToString()) ? "Y_yfe" : "Y_yfz";
            }
            return;
        }

        // Wings and mounts share MountShapeItem, so this one branch serves both; which slot type
        // IsIn checks comes from WardrobeSelectUI.mType.
        MountShapeItem wingOrMount = content as MountShapeItem;
        if (wingOrMount != null)
        {
            this.mID = wingOrMount.id.ToString();
            CommonTools.SetQuality(this.mQuality, wingOrMount.quality);
            this.mIcon.IconID = wingOrMount.iconId;
            this.mNameLabel.text = CommonTools.GetColorByQuality(wingOrMount.quality) + wingOrMount.name;
            this.mFightLabel.text = wingOrMount.battleScore.ToString();
            bool hasLoad = WardrobeManager.GetInst().IsIn(WardrobeSelectUI.mType, wingOrMount.id);
            this.mSetting.gameObject.SetActive(hasLoad);
            if (hasLoad)
            {
                this.mSetting.spriteName = WardrobeSelectUI.mInstanceID.Equals(wingOrMount.id.ToString()) ? "Y_yfe" : "Y_yfz";
            }
        }
    }

    public void OnClickSelect()
    {
        this.InvokeItemEvent(0);
    }
}
