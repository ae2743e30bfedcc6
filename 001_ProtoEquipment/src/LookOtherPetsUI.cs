/*
 * Shows another player's pet from a look-up response. OnStart takes the pet record from the
 * message and its static base entry from PetsManager by id. OnOpenComplete then calls Main and
 * Basic to fill the view. Main draws stars, loads the 3D model into a render texture, and fills
 * the skill, rank, mana, score and name. Basic builds the attribute and qualification rows and the
 * level label. The preview unit created in Load3DCharacter is held in mTxChar and released on
 * close or before another model is loaded.
 */
using System.Collections.Generic;
using ProtoCommon;
using ProtoImmortal;
using ProtoLook;
using LormeZa;
using UnityEngine;

public class LookOtherPetsUI : ASteinUIBase
{
    private ContainerWidget mStarContain;
    private UITexture mModelTexture;
    private UI3DCharacterRotate mCharacterRotate;
    private GameObject mModelPanel;

    private UILabel m_FightScore;

    private UIIcon m_Skillicon;
    private UILabel m_SkillLabel;
    private UILabel m_SkillLever;

    private GameObject m_Variation;
    private UISprite m_rank;
    private UILabel m_Spiritual;
    
    
    
    private UILabel m_Name;
    
    private ContainerWidget m_AttriContain;
    private ContainerWidget m_QualificationsContain;
    
    
    private UILabel m_Addition;
    private UILabel m_Level;
    
    
    /// <summary>
    /// Model position captured right after the preview unit is created, before Load3DCharacter
    /// applies its final offset.
    /// </summary>
    private Vector3 mOriModelPos = Vector3.zero;

    
    private string immortalInstanceId;
    private C1514_LookImmortalRespMessage mMsg1511;
    private ImmortalItem immortal;
    private ImmortalBaseItem immortalBaseItem;
    private int angle;
    /// <summary>
    /// Preview unit owned by this window. It is removed from UIRenderTextureMngr on close and
    /// before each reload.
    /// </summary>
    private UIRenderPreviewModel mTxChar;

    /// <summary>
    /// Needs immortal and immortalBaseItem from OnStart.
    /// </summary>
    public void Main()
    {
        CommonTools.SetPetsPrecisionGrid(mStarContain.widgetGo, immortal.starItem.starLevel,
            immortal.starItem.starMaxLevel);
        mStarContain.container.Reposition();
        
        // specialType 0 uses the normal shape and any other value uses the mutated shape. The
        // Variation marker shows only when specialType is 1.
        if (immortal.specialType == 0)
        {
            Load3DCharacter(immortalBaseItem.shapeItem);
        }
        else
        {
            Load3DCharacter(immortalBaseItem.mutateShapeItem);
        }
        
        m_Skillicon.IconID = immortal.starItem.skillItem.iconId;
        m_SkillLabel.text = immortal.starItem.skillItem.detail;
        // A skill level of 0 or less hides the level label.
        m_SkillLever.gameObject.SetActive(immortal.starItem.skillItem.level > 0);
        m_SkillLever.text = immortal.starItem.skillItem.level.ToString();
        m_Variation.SetActive(immortal.specialType == 1);
        
        // PetsManager.Mana maps mana to a key in ManaScoreDic1, whose value is the rank sprite
        // name. MakePixelPerfect then resizes the sprite to that image.
        m_rank.spriteName = PetsManager.GetInst().ManaScoreDic1[PetsManager.GetInst().Mana(immortal.mana)];
        m_rank.MakePixelPerfect();
        
        m_Spiritual.text = ManualLangCommon.GetString(95255) + immortal.mana.ToString();
        
        m_FightScore.text = immortal.battleScore.ToString();
        
        
        m_Name.text = CommonTools.GetColorByQuality(immortalBaseItem.quality) + immortal.name;
        
        m_Addition.text = string.Format(ManualLangCommon.GetString(95271), immortal.mana);
    }

    /// <summary>
    /// Builds one SoulAttrInfo per current attribute and pairs it with the next-level attribute at
    /// the same index. A next value of 0 or less gives empty add text. For example, current 120 and
    /// next 15 give value 120 and add "15".
    /// </summary>
    public void Basic()
    {
        List<SoulAttrInfo> mSortAttrs = new List<SoulAttrInfo>();
        for (int i = 0; i < immortal.upgradeItem.attrItem.Count; i++)
        {
            SoulAttrInfo attInfo= new SoulAttrInfo();
            attInfo.type = immortal.upgradeItem.attrItem[i].attriType;
            attInfo.value = immortal.upgradeItem.attrItem[i].attriValue;
            if (immortal.upgradeItem.nextAttrItem[i].attriValue > 0)
                attInfo.add = immortal.upgradeItem.nextAttrItem[i].attriValue.ToString();
            else 
                attInfo.add = string.Empty;
            mSortAttrs.Add(attInfo);
        }
        m_AttriContain.SetContents(mSortAttrs.ToArray());
        m_AttriContain.container.Reposition();
        
        // Qualification rows are rendered by QualifTemplate, the prefab set in
        // OnPostWidgetAssemble.
        m_QualificationsContain.SetContents(immortal.qualifiedItems.ToArray());
        m_QualificationsContain.container.Reposition();
        
        
        
        
        
        m_Level.text = string.Format(ManualLangCommon.GetString(1000661), immortal.upgradeItem.upgradeLevel);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "StarContain":
                mStarContain = widget as ContainerWidget;
                break;
            case "CharactorModel":
                mModelPanel = widget.widgetGo;
                break;
            case "CharactorTexture":
                mModelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "CharactorRotate":
                // The rotate behaviour is added to the widget at assembly, not looked up.
                mCharacterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "FightScore":
                m_FightScore = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name":
                m_Name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Skillicon":
                m_Skillicon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "SkillLabel":
                m_SkillLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "SkillLever":
                m_SkillLever = widget.widgetGo.GetComponent<UILabel>();
                break;
            
            case "Variation":
                m_Variation = widget.widgetGo;
                break;
            case "rank":
                m_rank = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Spiritual":
                m_Spiritual = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "AttriContain":
                m_AttriContain = widget as ContainerWidget;
                var attri = SteinGeneralUtils.EnsureComponent<PetAttriItem>(
                    Module.LoadGameObject("LookPetsAttrTemplate"));
                m_AttriContain.SetPrefab(attri);
                break;
            case "QualificationsContain":
                m_QualificationsContain = widget as ContainerWidget;
                var aptitude = SteinGeneralUtils.EnsureComponent<QualifTemplate>(
                    Module.LoadGameObject("LookQualifTemplate"));
                m_QualificationsContain.SetPrefab(aptitude);
                break;
            case "Level":
                m_Level = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Addition":
                m_Addition = widget.widgetGo.GetComponent<UILabel>();
                break;
            
            default:
                break;
        }
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override bool FullScreen
    {
        get { return true; }
    }


    /// <summary>
    /// A null parameter keeps the previous pet. Otherwise the pet record is taken from the message,
    /// and its base entry is looked up by the pet's id.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            return;
        }
        mMsg1511 = param as C1514_LookImmortalRespMessage;
        immortal = mMsg1511.immortalItem;
        
        
        immortalBaseItem = PetsManager.GetInst().GetInternBase(immortal.id);
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
            
        
        
        Main();
        Basic();
    }
    
    /// <summary>
    /// Releases the preview unit so its render texture does not outlive the window.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
    }

    public override void OnStop(object param = null)
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }


    /// <summary>
    /// Hides the texture and releases any existing preview unit first. If shapeItem is null, it
    /// returns with the texture still hidden.
    /// </summary>
    private void Load3DCharacter(ProtoCommon.ShapeItem shapeItem)
    {
        mModelTexture.gameObject.SetActive(false);
        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
        if(shapeItem == null)
            return;
        // The preview data is built from the shape's bip id and its part items.
        var repro = SpriteProtoData.Create(shapeItem.bipId.ToString(),shapeItem.items, false);

        if (mTxChar == null)
        {
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(repro);
            mTxChar.Enable();
            mModelTexture.mainTexture = mTxChar.texture;
            
            mOriModelPos = mTxChar.model.transform.position;

            var unit = RenderTextureMngr.Instance().Get(mTxChar.Name);
            // Switches the preview to a perspective camera with a 37 degree field of view.
            unit.camera.orthographic = false;
            unit.camera.fieldOfView = 37;
            // Scale is stored in hundredths, so 150 gives a model scale of 1.5.
            mTxChar.model.SetModelScale(shapeItem.scale/100f);
            mCharacterRotate.SetRotate(141f, 0);
        }
        else
        {
            mTxChar.model.ChangeView(repro.bipResName, repro.bodypartDic);
            mTxChar.model.SetModelScale(shapeItem.scale/100f);
        }


        mTxChar.model.PlayerRest();
        mCharacterRotate.target = mTxChar.model.transform;
        // The camera aims 0.75 units above the model's pivot, measured before the offset on the
        // next lines is applied.
        RenderTextureMngr.Instance().Get(mTxChar.Name).camera.transform.LookAt(mTxChar.model.transform.position + Vector3.up * 0.75f);
        mCharacterRotate.SetPerspectiveRotate();
        // The base entry's y is also in hundredths, so y 50 lowers the model by 0.5. The model is
        // also moved 47.3 units along negative z.
        mTxChar.model.transform.position -= new Vector3(0, immortalBaseItem.y / 100f, 47.3f);
        mModelTexture.gameObject.SetActive(true);
        
    }
}
