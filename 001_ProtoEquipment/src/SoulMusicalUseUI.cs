/*
 * Shows a reveal panel with two particle effects, a quality-colored name and a 3D preview model
 * drawn into a texture. Widgets are bound by name during assembly. OnOpenBegin builds the effects,
 * and OnOpenComplete stamps the show time and builds the preview once. Clicking the background
 * closes the panel only after more than a second has passed. On close, the panel frees the render
 * unit and starts guide 2050 for the first equipped skill icon.
 */
using UnityEngine;

public class SoulMusicalUseUI : ASteinUIBase
{
    private GameObject mBg;
    private UITexture mModeleTexture;
    private UILabel mName;
    private ParticleEffectProxy mTxEffPar;
    private ParticleEffectProxy mTxEffPar1;
    private GameObject mEffect;
    private GameObject mEffect1;
    private UIRenderPreviewModel mTxChar;
    /// <summary>
    /// Real-time stamp set in OnOpenComplete; OnPutOnBtnClick measures the click delay against it.
    /// </summary>
    private float mShowTime;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {

            case "Bg":
                {
                    mBg = widget.widgetGo;
                    UIEventListener.Get(mBg).onClick = OnPutBtnClickObj;
                    break;
                }
            case "model_texture":
                {
                    mModeleTexture = widget.widgetGo.GetComponent<UITexture>();
                    break;
                }
            case "Name":
                {
                    mName = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Effect":
                {
                    mEffect = widget.widgetGo;
                    // Makes sure the node carries a ParticleEffectComp before OnOpenBegin wraps it
                    // in a ParticleEffectProxy.
                    SteinGeneralUtils.EnsureComponent<ParticleEffectComp>(mEffect.gameObject);
                    break;
                }
            case "Effect1":
                {
                    mEffect1 = widget.widgetGo;
                    SteinGeneralUtils.EnsureComponent<ParticleEffectComp>(mEffect1.gameObject);
                    break;
                }

        }
    }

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

    public override void OnStart(object param = null)
    {

    }

    public override void OnOpenBegin()
    {

        // A new proxy pair is built on every open, over the nodes bound during assembly, attached
        // to the panel at scale 1.
        mTxEffPar = new ParticleEffectProxy(mEffect);
        mTxEffPar.SetAttachToPanel(true);
        mTxEffPar.SetScale(1);
        mTxEffPar.Play("23362", false);

        mTxEffPar1 = new ParticleEffectProxy(mEffect1);
        mTxEffPar1.SetAttachToPanel(true);
        mTxEffPar1.SetScale(1);
        mTxEffPar1.Play("23361", false);
    }

    public override void OnStop(object param = null)
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mShowTime = Time.realtimeSinceStartup;

        mName.text = CommonTools.GetColorByQuality(2) + ManualLangCommon.GetString(30051);

        SpriteProtoData mData = SpriteProtoData.Create("61451", "Body;60451");
        // The preview is only built when none exists; OnCloseComplete clears mTxChar, so each
        // reopen builds a fresh one.
        if (mTxChar == null)
        {
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(mData);
            mTxChar.Enable();
            mModeleTexture.mainTexture = mTxChar.texture;
            // Subtracting (0, -0.36, 46.5) lifts the model by 0.36 and moves it 46.5 units toward
            // negative z, into the render camera's view.
            mTxChar.model.transform.position -= new Vector3(0, -0.36f, 46.5f);
            mTxChar.model.transform.localScale = Vector3.one;
            mTxChar.CreateShadow();
            RenderTextureUnit unit3 = RenderTextureMngr.Instance().Get(mTxChar.Name);

            // Switches the render camera to perspective with a 37 degree field of view.
            unit3.camera.orthographic = false;
            unit3.camera.fieldOfView = 37;

            mTxChar.model.SetModelScale(1f);

            mTxChar.model.PlayerRest();

        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (mTxChar != null)
        {
            // Releases the render texture unit and clears the reference, so the next open creates
            // a new preview.
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }

        // Takes the first entry of the equipped skill icon list as an XBSkillInfo. Its index must
        // be set before SkillGuideOcc runs guide 2050.
        XBSkillInfo info = RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.GetIconList()[0] as XBSkillInfo;
        GetNewSkillManager.GetInstance().NewSKillIndex = info.index;
        GetNewSkillManager.GetInstance().SkillGuideOcc(2050);
    
    }
    void OnPutBtnClickObj(GameObject pObj)
    {
        OnPutOnBtnClick();
    }

    /// <summary>
    /// Clicks within the first second are ignored. Opened at 10.0, a click at 10.8 does nothing,
    /// while a click at 11.2 closes.
    /// </summary>
    void OnPutOnBtnClick()
    {
        //添加是否到一秒的判定
        if (Time.realtimeSinceStartup - mShowTime > 1)
        {
            SelfClose();
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
}
