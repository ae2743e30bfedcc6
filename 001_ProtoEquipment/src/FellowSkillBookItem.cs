/// <summary>
/// 伙伴技能书显示组件
/// </summary>
public class FellowSkillBookItem : ASUIItemBase
{
    private UnityEngine.GameObject mStudied;
    private UISprite mQuality;
    private UIIcon mIcon;
    public UIToggle mToggle;
    private UILabel mCount;
    /// <summary>
    /// The goods this cell shows. SetContentImpl assigns it, and the change handler reads it again
    /// to recount the owned amount and recheck the studied mark.
    /// </summary>
    public ProtoGoodsCommon.GoodsBaseItem mGoods;

    #region 

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "CLICK":
                mToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "ICON":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "QUALITY":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "COUNT":
                mCount = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "STUDIED":
                mStudied = widget.widgetGo;
                break;
        }
    }

    /// <summary>
    /// Null content is logged and returns early, so the cell keeps whatever it showed before.
    /// Otherwise the cell reads mFellow from the open skill study screen, which therefore has to be
    /// open when cells are filled.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            UnityEngine.Debug.Log("item data is null");

            return;
        }
        
        mGoods = content as ProtoGoodsCommon.GoodsBaseItem;
        ProtoPartner.PartnerBaseItem fellow = (SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_STUDY_UI) as FellowStudySkillUI).mFellow;
        mIcon.IconID = mGoods.commonItem.imageId;
        CommonTools.SetQuality(mQuality,  mGoods.commonItem.qualityType);
        // An owned count above zero shows a formatted amount and an ungreyed icon. A count of zero
        // or less shows an empty label and a greyed icon.
        int count = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mGoods.commonItem.goodsId);
        if (count > 0)
        {
            mCount.text = CommonTools.GetChineseAmount(count);
            ColorUtils.GraySprite(mIcon.UISprite, false);
        }
        else
        {
            mCount.text = string.Empty;
            ColorUtils.GraySprite(mIcon.UISprite, true);
        }

        // The studied mark appears when the fellow already has a skill whose skillId equals the
        // book's skillBookItem.skillId.
        if (fellow.skillItems.Find(o => { return o.skillId == mGoods.skillBookItem.skillId; }) != null)
        {
            mStudied.SetActive(true);
        }
        else
        {
            mStudied.SetActive(false);
        }
    }

    #endregion

    /// <summary>
    /// Raises item event 0 so the listener on this cell can react to the selection.
    /// </summary>
    public void OnClickSelect()
    {
        this.InvokeItemEvent(0);
    }

    #region 【事件】

    /// <summary>
    /// Subscribes while the cell is added, so both goods/token changes and skill study rerun the
    /// handler. OnRemove detaches the same handler from the same two events, so removed cells are
    /// not called back.
    /// </summary>
    public override void OnAdd()
    {
        base.OnAdd();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;
        FellowManager.GetInst().OnSkillStudyInvoke += OnGoodsAndTockenUpdateInvoke;
    }

    public override void OnRemove()
    {
        base.OnRemove();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
        FellowManager.GetInst().OnSkillStudyInvoke -= OnGoodsAndTockenUpdateInvoke;
    }

    #endregion

    /// <summary>
    /// Repeats SetContentImpl's count and studied checks for the current mGoods, but leaves the
    /// icon's grey state as it was when content was last set.
    /// </summary>
    private void OnGoodsAndTockenUpdateInvoke()
    {
        int count = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mGoods.commonItem.goodsId);

        if (count > 0)
        {
            mCount.text = CommonTools.GetChineseAmount(count);
        }
        else
        {
            mCount.text = string.Empty;
        }

        ProtoPartner.PartnerBaseItem fellow =
            (SteinModuleManager.GetInstance().GetOpennedUi(
                 XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_STUDY_UI) as FellowStudySkillUI).mFellow;
        if (fellow.skillItems.Find(o => { return o.skillId == mGoods.skillBookItem.skillId; }) != null)
        {
            mStudied.SetActive(true);
        }
        else
        {
            mStudied.SetActive(false);
        }
    }
}
