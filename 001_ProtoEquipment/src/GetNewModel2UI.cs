/*
 * Shows a reward popup for a mount or wing result, with a rotatable 3D preview and a list of
 * attributes. OnPostWidgetAssemble caches widgets by name, and ManualAssembleUI then gives the
 * attribute and star containers their item prefabs. OnStart picks a branch from the runtime type
 * of param, fills the labels and the attribute list, and renders the model through
 * Load3DCharacter. A countdown timer keeps the background close collider disabled until the timer
 * stops. OnOpenBegin starts two particle effects, and OnCloseComplete releases the render unit and
 * the timer. txChar is shared between calls: the first load creates and places the model, and
 * later loads only change its look.
 */
using System.Collections.Generic;
using ProtoCommon;
using ProtoMount;
using ProtoWing;
using UnityEngine;

public class GetNewModel2UI : ASteinUIBase
{
    /// <summary>
    /// Load3DCharacter treats only mount specially, setting a fixed rotation; every other value
    /// goes through SetRotate(141).
    /// </summary>
    private enum show_type
    {
        normal = 0,
        wing,
        anqi,
        fellow,
        godWeapon,
        mount,
        soul,
    }

    private UISprite mTittle = null;

    private UILabel mNameLabel = null;
	private UILabel mName2Label = null;
    private ContainerWidget mAttriContain = null;
    private GameObject mModelPanel = null;
    private int mModelPanelY = 0;
    private UITexture mModelTexture = null;
    private UI3DCharacterRotate mCharacterRotate = null;
    private GameObject mEffect = null;
    private GameObject mEffect1 = null;
    private UIButton mCloseBtn = null;
    
    private GameObject mPanel = null;
    private UISprite mTypeSpr = null;
    private UILabel mTypeNameLabel = null;
    private ContainerWidget mStars;

    private UIRenderPreviewModel txChar;

    private ParticleEffectProxy mTxEffPar = null;
    private ParticleEffectProxy mTxEffPar1 = null;

    private SteinTimer mTimer;

    private C0751_MountTrainRespMessage mMountTrainItem;
    private C0754_MountShapeActivateRespMessage mMountItem;
    private C0442_WingTrainRespMessage mWingTrainItem;
    private GameObject mCameraBtn;

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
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
            case "Name":
                {
					mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
			case "Name2":
			{
				mName2Label = widget.widgetGo.GetComponent<UILabel>();
				break;
			}
            case "Contain":
                {
                    mAttriContain = widget as ContainerWidget;
                    break;
                }
            case "ModelPanel":
                {
                    mModelPanel = widget.widgetGo;
                    // The local y position is cast to int, which drops its fractional part.
                    mModelPanelY = (int)mModelPanel.transform.localPosition.y;
                    break;
                }
            case "model_texture":
                {
                    mModelTexture = widget.widgetGo.GetComponent<UITexture>();
                    break;
                }
            case "CharactorRotate":
                {
                    // The rotate component is added here rather than fetched; Load3DCharacter
                    // later points it at the preview model.
                    mCharacterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                    break;
                }
            case "Effect":
                {
                    mEffect = widget.widgetGo;
                    // EnsureComponent is called for ParticleEffectComp on this object, which
                    // OnOpenBegin later wraps in a ParticleEffectProxy.
                    SteinGeneralUtils.EnsureComponent<ParticleEffectComp>(mEffect.gameObject);
                    break;
                }
            case "Effect1":
                {
                    mEffect1 = widget.widgetGo;
                    SteinGeneralUtils.EnsureComponent<ParticleEffectComp>(mEffect1.gameObject);
                    break;
                }
            case "Bg":
                {
                    // The "Bg" widget acts as the close button; its BoxCollider is switched off in
                    // OnStart and on again when the timer stops.
                    mCloseBtn = widget.widgetGo.GetComponent<UIButton>();
                    break;
                }
            case "Panel":
                {
                    mPanel = widget.widgetGo;
                    break;
                }
            case "1Type":
                {
                    mTypeSpr = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "TypeName":
                {
                    mTypeNameLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "2Star":
                {
                    mStars = widget as ContainerWidget;
                    break;
                }
            case "Title":
                {
                    mTittle = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "CameraBtn":
                {
                    mCameraBtn = widget.widgetGo;
                    // The button starts hidden; a click opens the share module's screen UI with no
                    // parameter.
                    mCameraBtn.SetActive(false);
                    UIEventListener.Get(widget.widgetGo).onClick = o=>
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShare.MODULE_ID, XBModuleDefine.DefineShare.UI_SCREEN, null);
                    break;
                }
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // The row prefab is loaded by name through the module and given NewModelAttrTemplate, so
        // each entry passed to SetContents becomes one such row.
        NewModelAttrTemplate tmp = SteinGeneralUtils.EnsureComponent<NewModelAttrTemplate>(Module.LoadGameObject("AttriItem"));
        mAttriContain.SetPrefab(tmp);

        GetNewModelStarItem tmp2 = SteinGeneralUtils.EnsureComponent<GetNewModelStarItem>(Module.LoadGameObject("Star"));
        mStars.SetPrefab(tmp2);
    }

    public override void OnStart(object param = null)
    {
        // The collider stays off until HandleOnInstanceTimerEvent receives TimerStop, so
        // background clicks cannot close the popup before then.
        mCloseBtn.GetComponent<BoxCollider>().enabled = false;
        // The timer is created and subscribed only when mTimer is null; OnCloseComplete sets it
        // back to null, so each new open builds a fresh timer with one subscription.
        if (mTimer == null)
        {
            mTimer = SteinTimer.GenerateCountDownTimer();
            mTimer.OnSteinTimerEvent += HandleOnInstanceTimerEvent;
        }
        mTimer.StartTimer(2.0f, 1.0f);

        mTittle.MakePixelPerfect();

        // Three branches are tested in order: mount train, mount shape activation, then wing
        // train. The first matching type fills the UI and returns, and any other param leaves the
        // labels unset and loads no model.
        mMountTrainItem = param as C0751_MountTrainRespMessage;
        if (mMountTrainItem != null)
        {
            mTittle.spriteName = "zuoqi";
            MountTrainItem item = mMountTrainItem.trainItem.mountTrainItem;
            // The first label joins the quality colour prefix, the name, the level and localized
            // string 79024. The second label fills localized format 1001151 with colour, level and
            // name as arguments 0, 1 and 2.
            mNameLabel.text = CommonTools.GetColorByQuality(item.quality) + item.name + item.level + ManualLangCommon.GetString(79024);
			mName2Label.text = string.Format(ManualLangCommon.GetString(1001151), CommonTools.GetColorByQuality(item.quality), item.level, item.name);
            // Shape scale is divided by 100 to give the zoom, so a scale of 150 gives a zoom of
            // 1.5.
            Load3DCharacter(item.shapeItem.bipId.ToString(), item.shapeItem.items, item.shapeItem.scale / 100f, show_type.mount);
            
            mTypeSpr.gameObject.SetActive(false);
            mStars.widgetGo.SetActive(false);

            mAttriContain.SetContents(mMountTrainItem.trainItem.attrItems.ToArray());
            mAttriContain.container.Reposition();
            return;
        }
        // The assignment inside the condition keeps the cast result in the field.
        if ( (mMountItem = param as C0754_MountShapeActivateRespMessage) != null )
        {
            mTittle.spriteName = "zuoqi";
            MountTrainItem item = mMountItem.trainItem.mountTrainItem;
            mNameLabel.text = CommonTools.GetColorByQuality(item.quality) + item.name + item.level + ManualLangCommon.GetString(79024);
            mName2Label.text = string.Format(ManualLangCommon.GetString(1001151), CommonTools.GetColorByQuality(item.quality), item.level, item.name);
            Load3DCharacter(item.shapeItem.bipId.ToString(), item.shapeItem.items, item.shapeItem.scale / 100f, show_type.mount);

            mTypeSpr.gameObject.SetActive(false);
            mStars.widgetGo.SetActive(false);

            mAttriContain.SetContents(mMountItem.trainItem.attrItems.ToArray());
            mAttriContain.container.Reposition();
            return;
        }
        if ((mWingTrainItem = param as C0442_WingTrainRespMessage) != null)
        {
            mTittle.spriteName = "chibang";
            MountTrainItem item = mWingTrainItem.trainItem.mountTrainItem;
            mNameLabel.text = CommonTools.GetColorByQuality(item.quality) + item.name + item.level + ManualLangCommon.GetString(79024);
			mName2Label.text = string.Format(ManualLangCommon.GetString(1001151), CommonTools.GetColorByQuality(item.quality), item.level, item.name);
            // The wing preview starts from the player's own role data, and the "Wing" body part is
            // set to or added as the first shape item's id. An empty items list throws at index 0.
            SpriteProtoData pProtoData = SpriteProtoData.CreateRoleProtoData(false);
            if (pProtoData.bodypartDic.ContainsKey("Wing"))
                pProtoData.bodypartDic["Wing"] = item.shapeItem.items[0].id.ToString();
            else
                pProtoData.bodypartDic.Add("Wing", item.shapeItem.items[0].id.ToString());
            // No show_type is passed, so the default normal applies and the model is turned with
            // SetRotate(141).
            Load3DCharacter(pProtoData, 1f);

            mTypeSpr.gameObject.SetActive(false);
            mStars.widgetGo.SetActive(false);

            mAttriContain.SetContents(mWingTrainItem.trainItem.attrItems.ToArray());
            mAttriContain.container.Reposition();

            return;
        }
    }

    public override void OnOpenBegin()
    {
        // New proxies are built on every open, and the effect ids are integer sums written as
        // strings, as elsewhere.
        mTxEffPar = new ParticleEffectProxy(mEffect);
        mTxEffPar.SetAttachToPanel(true);
        mTxEffPar.SetScale(1f);
        mTxEffPar.Play((2461 + 20901).ToString(), false);

        mTxEffPar1 = new ParticleEffectProxy(mEffect1);
        mTxEffPar1.SetAttachToPanel(true);
        mTxEffPar1.SetScale(1f);
        mTxEffPar1.Play((2461 + 20900).ToString(), false);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null)
    {
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        // txChar is cleared after its unit is removed, so the next Load3DCharacter goes through
        // the creation branch again.
        UIRenderTextureMngr.Instance().RemoveUnit(txChar);
        txChar = null;

        if (mTimer != null)
        {
            mTimer.StopTimer();
            mTimer = null;
        }
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    private void Load3DCharacter(string bipId, List<ProtoCommon.RoleOutwardItem> items, float zoom, show_type nType = show_type.normal)
    {
        // Calling ToString on a string returns the same text, and isGodWeapon is passed as false.
        SpriteProtoData pProtoData = SpriteProtoData.Create(bipId.ToString(), items);
        Load3DCharacter(pProtoData, zoom, false, nType);
    }

    private void Load3DCharacter(SpriteProtoData pProtoData, float zoom, bool isGodWeapon = false, show_type nType = show_type.normal)
    {
        // On the first load the render unit is created, a 600x600 texture is bound, and the camera
        // is switched to perspective at 37 degrees. Later loads keep that camera and position and
        // only change the animation and appearance through ChangeView.
        if (txChar == null)
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(pProtoData);
            txChar.Enable();
            if (isGodWeapon)
            {
                txChar.model.PlayerActionWithStr("wuqixuanzhuan");
            }
            else
            {
                txChar.model.AnimIdle();
            }
            mModelTexture.width = 600;
            mModelTexture.height = 600;
            mModelTexture.mainTexture = txChar.texture;

            // The camera is found by the preview unit's Name in the render texture manager.
            RenderTextureUnit unit = RenderTextureMngr.Instance().Get(txChar.Name);
            unit.camera.orthographic = false;
            unit.camera.fieldOfView = 37;
            if (isGodWeapon)
            {
                // For god weapons, a per-career offset is subtracted. For WARRIOR, subtracting (0,
                // -0.64, 44.3) raises the model by 0.64 and moves it 44.3 along -z. A career not
                // listed gets no offset.
                switch (RoleCharacter.GetInstance().RolePlayer.Career)
                {
                    case (int)Career.WARRIOR:
                        txChar.model.transform.position -= new Vector3(0f, -0.64f, 44.3f);
                        break;
                    case (int)Career.FIGHTER:
                        txChar.model.transform.position -= new Vector3(0f, -0.65f, 47.8f);
                        break;
                    case (int)Career.ARCHER:
                        txChar.model.transform.position -= new Vector3(0f, -0.76f, 46.84f);
                        break;
                    case (int)Career.WIZARD:
                        txChar.model.transform.position -= new Vector3(0f, -0.65f, 46.3f);
                        break;
                    case (int)Career.ISLANDER:
                        txChar.model.transform.position -= new Vector3(0f, -0.65f, 44.3f);
                        break;
                }
            }
            else
            {
                // The offset is subtracted only when the unit is first created, so repeated loads
                // do not push the model further back.
                txChar.model.transform.position -= new Vector3(0f, 0f, 45.5f);
            }
        }
        else
        {
            if (isGodWeapon)
            {
                txChar.model.PlayerActionWithStr("wuqixuanzhuan");
            }
            else
            {
                txChar.model.AnimIdle();
            }
            txChar.ChangeView(pProtoData.bipResName, pProtoData.bodypartDic);
        }
        // Scale is applied in both branches, after the model is known to exist.
        txChar.model.SetModelScale(zoom);

        mCharacterRotate.target = txChar.model.transform;
        mCharacterRotate.SetPerspectiveRotate();

        // Mounts get an absolute 138-degree yaw set directly on the model; everything else goes
        // through the rotate helper with 141.
        if (nType == show_type.mount)
        {
            txChar.model.transform.rotation = Quaternion.Euler(new Vector3(0, 138f, 0));
        }
        else
        {
            mCharacterRotate.SetRotate(141);
        }
    }

    private void HandleOnInstanceTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        // Every event other than TimerStop is ignored.
        if (eventType != SteinTimerEvent.TimerStop) return;
        mCloseBtn.GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// Appends max items, with 1 for indices below star and 0 otherwise; star 3 and max 5 give
    /// 1,1,1,0,0. Existing items are not cleared here first.
    /// </summary>
    private void SetStars(int star, int max)
    {
        mStars.widgetGo.SetActive(true);
        for (int i = 0; i < max; i++)
        {
            mStars.container.AddItem(i < star ? 1 : 0);
        }
        mStars.container.Reposition();
    }
}
