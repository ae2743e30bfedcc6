/// <summary>
/// 伙伴转生界面
/// </summary>
public class FellowStarUpUI : ASteinUIBase
{
    private UIButton mMaskBtn;
    private TweenHeight mTweenHeight;
    private UnityEngine.GameObject mRoot;
    private ContainerWidget mStarContain;
    private UILabel mLevelLabel;
    private UILabel mDetailLabel;
    private UnityEngine.GameObject mTitle;
    private UnityEngine.GameObject mTitleEffectPos;
    private ParticleEffectProxy mTitleEffect;
    private UnityEngine.GameObject mStarEffectPos;
    private ParticleEffectProxy mStarEffect;
    /// <summary>
    /// Current and maximum star levels. OnStart sets them, and DelayRefresh reads them once the
    /// delay has passed.
    /// </summary>
    private int mStar;
    private int mStarMax;

    #region 

    public override string DefaultLayer
    {
        get { return "upon_main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Mask":
                mMaskBtn = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "background":
                mTweenHeight = widget.GetComponent<TweenHeight>();
                break;
            case "root":
                mRoot = widget.widgetGo;
                break;
            case "StarContain":
                mStarContain = widget as ContainerWidget;
                break;
            case "Level":
                mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Detail":
                mDetailLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "title":
                mTitle = widget.widgetGo;
                break;
            case "title_effect":
                mTitleEffectPos = widget.widgetGo;
                break;
            case "StarEffect":
                mStarEffectPos = widget.widgetGo;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    /// <summary>
    /// A null param shows a fixed preview: 5 of 10 stars, with a fixed second line of text.
    /// Otherwise param must be the rising-star response, whose star level and maximum fill the same
    /// fields. Both paths hide the content, disable the mask button and restart the background
    /// height tween.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            mStar = 5;
            mStarMax = 10;
            mDetailLabel.text = string.Format(ManualLangCommon.GetString(EnumFellowLang.AddStarSkill), mStar) + "\n" +
                                ManualLangCommon.GetString(1001058);
            mStarContain.widgetGo.SetActive(false);
            mMaskBtn.enabled = false;
            mRoot.SetActive(false);
            mTweenHeight.enabled = true;
            mTweenHeight.ResetToBeginning();
            // Invoke finds DelayRefresh by its name string, so renaming that method stops this
            // delayed call.
            Invoke("DelayRefresh", 0.3f);
            return;
        }

        ProtoPartner.C0733_PartnerRisingStarRespMessage msg = param as ProtoPartner.C0733_PartnerRisingStarRespMessage;
        mStar = msg.starItem.starLevel;
        mStarMax = msg.starItem.starMaxLevel;
        mDetailLabel.text = string.Format(ManualLangCommon.GetString(EnumFellowLang.AddStarSkill), msg.starItem.starLevel) + "\n" +
                            msg.upgradeItem.detail;
        mStarContain.widgetGo.SetActive(false);
        mMaskBtn.enabled = false;
        mRoot.SetActive(false);
        mTweenHeight.enabled = true;
        mTweenHeight.ResetToBeginning();
        Invoke("DelayRefresh", 0.3f);
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    protected override void InitUI()
    {
        base.InitUI();
    }

    /// <summary>
    /// Runs 0.3 s after OnStart. It re-enables the mask, shows the content and builds the star
    /// grid, then moves the star effect's x to the sprite of the newest star in its group of five.
    /// Star 7 gives (7 - 1) % 5 = 1, so child "1"; star 5 gives child "4".
    /// </summary>
    private void DelayRefresh()
    {
        mMaskBtn.enabled = true;
        mRoot.SetActive(true);
        mStarContain.widgetGo.SetActive(true);
        CommonTools.SetAnqiPrecisionGrid(mStarContain.widgetGo, mStar, mStarMax);
        int starLevel = (mStar - 1) % 5;
        UISprite mSprite = mStarContain.widgetGo.transform.Find(starLevel.ToString()).GetComponent<UISprite>();
        mStarEffectPos.transform.localPosition = new UnityEngine.Vector3(mSprite.transform.localPosition.x, mStarEffectPos.transform.localPosition.y,
            mStarEffectPos.transform.localPosition.z);
        // A new effect proxy is created on each refresh. OnStop terminates it and clears the
        // field.
        mStarEffect = new ParticleEffectProxy(mStarEffectPos.gameObject);
        mStarEffect.SetAttachToPanel(true);
        mStarEffect.SetScale(1f);
        mStarEffect.Play("26273", false);
    }

    /// <summary>
    /// Terminates any effects still held and nulls both fields, so a later opening starts with
    /// fresh proxies.
    /// </summary>
    public override void OnStop(object param = null)
    {
        base.OnStop(param);
        if (mTitleEffect != null)
        {
            mTitleEffect.Terminate();
            mTitleEffect = null;
        }

        if (mStarEffect != null)
        {
            mStarEffect.Terminate();
            mStarEffect = null;
        }
    }

    #endregion

    public void OnClickClose()
    {
        SelfClose();
    }
}
