/*
 * Shows the star-up result popup. It caches its widgets by GameObject name and opens with the root
 * and stars hidden while the background height tween replays. After 0.3 seconds it reveals the
 * stars and plays a star effect. The star level comes from the passed pet, or from fixed defaults
 * when none is passed, and both particle effects are terminated on stop.
 */
using UnityEngine;
using System.Text;
using ProtoImmortal;

public class PetsStarUpUI : ASteinUIBase
{
    private UIButton mMaskBtn;//遮罩
    private TweenHeight mTweenHeight;

    private GameObject mRoot;//根节点

    private ContainerWidget mStarContain;//星星
    private UILabel mLevelLabel;//大红数字仙灵等级
    private UILabel mDetailLabel;//分割后的label集

    private GameObject mTitle;//标题
    private GameObject mTitleEffectPos;//大标题特效
    private ParticleEffectProxy mTitleEffect;//大标题特效

    private GameObject mStarEffectPos;//小星星特效
    private ParticleEffectProxy mStarEffect;//小星星特效

    private int mStar;
    private int mStarMax;

    public override string DefaultLayer
    {
        get
        {
            return "upon_main";
        }
    }
    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched by GameObject name, so renaming a node in the prefab leaves its
        // field null.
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
    public override void OnStart(object param = null)
    {
        // Without a pet, the popup uses 5 of 10 stars and adds a second text line; with one, it
        // uses the pet's starLevel and starMaxLevel, and because param is cast with as, it must be
        // an ImmortalItem.
        if (param == null)
        {
            mStar = 5;
            mStarMax = 10;
            mDetailLabel.text = string.Format(ManualLangCommon.GetString(73106), mStar) + "\n" + ManualLangCommon.GetString(1001058); ;
            mStarContain.widgetGo.SetActive(false);
            mMaskBtn.enabled = false;
            mRoot.SetActive(false);
            mTweenHeight.enabled = true;
            mTweenHeight.ResetToBeginning();
            // DelayRefresh is scheduled by its name string, so renaming the method breaks the
            // reveal.
            this.Invoke("DelayRefresh", 0.3f);
        }
        else
        {
            ImmortalItem item = param as ImmortalItem;
            mStar = item.starItem.starLevel;
            mStarMax = item.starItem.starMaxLevel;
            mDetailLabel.text = string.Format(ManualLangCommon.GetString(73106), item.starItem.starLevel);
            mStarContain.widgetGo.SetActive(false);
            mMaskBtn.enabled = false;
            mRoot.SetActive(false);
            mTweenHeight.enabled = true;
            mTweenHeight.ResetToBeginning();
            this.Invoke("DelayRefresh", 0.3f);
        }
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

    void DelayRefresh()
    {
        // Re-enables the mask, shows the root and stars that OnStart hid, then fills the star grid
        // for mStar of mStarMax.
        mMaskBtn.enabled = true;
        mRoot.SetActive(true);
        mStarContain.widgetGo.SetActive(true);
        CommonTools.SetPetsPrecisionGrid(mStarContain.widgetGo, mStar, mStarMax);
        // Maps the star level onto one of five child sprites named by index: mStar 7 gives (7 - 1)
        // % 5 = 1, so child "1"; the effect is then moved only along x to that sprite.
        int index = (mStar - 1) % 5;
        UISprite mSp = mStarContain.widgetGo.transform.Find(index.ToString()).GetComponent<UISprite>();
        mStarEffectPos.transform.localPosition = new Vector3(mSp.transform.localPosition.x, mStarEffectPos.transform.localPosition.y, mStarEffectPos.transform.localPosition.z);
        // A new proxy is created on each reveal; OnStop terminates it and clears the field.
        mStarEffect = new ParticleEffectProxy(mStarEffectPos.gameObject);
        mStarEffect.SetAttachToPanel(true);
        mStarEffect.SetScale(1);
        mStarEffect.Play(26273.ToString(), false);
    }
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

    public void OnClickClose()
    {
        this.SelfClose();
    }
}
