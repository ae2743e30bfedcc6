/*
 * Drives a full-screen panel for the artifact held by PracticeManager. It shows the artifact's 3D
 * model, a ring of position dots, the accumulated attribute table, the upgrade costs and the item
 * consumed by star activation. Widget references are captured by name in OnPostWidgetAssemble.
 * OnOpenComplete then builds the dots (Datas), fills the upgrade state (Data), the battle score
 * and the activation cost, and subscribes these refreshers to PracticeManager and RoleCharacter
 * events; OnCloseComplete removes them again. The fix and activate clicks only send a request
 * carrying artifactId, so the panel is redrawn only when the manager's events fire.
 */
using System;
using System.Collections.Generic;
using Albenor.Commons.Network;
using ProtoArtifact;
using ProtoCommon;
using UnityEngine;
//符文（龙鱼）系统
[WindowAttribute(17, "PracticeUI", false, 6, true, "main", "Main", "")]
public class PracticeUI : ASteinUIBase
{
    /// <summary>
    /// The widget fields in this class are set by OnPostWidgetAssemble from the name of each
    /// widget's GameObject, and stay null when no widget has that name.
    /// </summary>
    UILabel mOwnStar;
    UILabel mCurrAttrName;
    UILabel mCurrAttrValue;
    UILabel mFightingValue;
    UILabel mLongyuName;
    UILabel mFixComplete;
    UILabel mNoAttr;
    UILabel pointDes_l;
    UILabel pointDes_;
    UILabel functionDes;
    /// <summary>
    /// Template that Datas clones once for each position that has no matching child under mDotPanel
    /// yet.
    /// </summary>
    GameObject mRedDot;
    GameObject mGreenDot;
    List<LongyuInfo> LongyuList = new List<LongyuInfo>();
    ContainerWidget mTotalDesTable;
    UITable mSelectDotTable;
    /// <summary>
    /// Its children are named "0", "1", … by Datas, so Data can look each dot up by its index
    /// string.
    /// </summary>
    GameObject mDotPanel;
    GameObject mPointToggle;
    GameObject mFixInfo;//修炼信息
    GameObject mMarkLeft;
    GameObject mMarkRight;
    ButtonWidget mFixBtn;
    UITexture modelTexture;
    /// <summary>
    /// Created on the first Load3DCharacter call and reused afterwards; OnClickClose destroys it.
    /// </summary>
    UIRenderPreviewModel txChar;
    public int showIndex;

    //公共货币UI
    private CommonCurrencyHelper currencyHelper;

    public override void OnStart(object param = null)
    {
    }

    /// <summary>
    /// Shows the score cached in PracticeManager; it is re-run on both upgrade and activation
    /// events.
    /// </summary>
    private void RefreshBattleScore()
    {
        mFightingValue.text = PracticeManager.GetInst().BattleScore.ToString();
    }

    /// <summary>
    /// Redraws the upgrade state: the two costs, the attribute table, either the next-attribute
    /// preview or the max-level activation part, and the lit dots up to the current position in the
    /// ring.
    /// </summary>
    private void Data()
    {
        ArtifactItem practiceItem = PracticeManager.GetInst().PracticeItem;
        ArtifactUpgradeItem practiveData = PracticeManager.GetInst().PracticeItem.upgradeItem;
        // Expects at least two tokens: entry 0 fills "money" and entry 1 fills "money1", each with
        // its token-type icon.
        mConsumeItem.text = practiveData.goodsItems.tokens[0].num.ToString();
        mConsumeItem.transform.Find("icon").GetComponent<UIIcon>().IconID = CommonTools.GetTokenTypeIcon(practiveData.goodsItems.tokens[0].type);

        mConsumeItem1.text = practiveData.goodsItems.tokens[1].num.ToString();
        mConsumeItem1.transform.Find("icon").GetComponent<UIIcon>().IconID = CommonTools.GetTokenTypeIcon(practiveData.goodsItems.tokens[1].type);

        // Empties and refills the table with one LongAttriTemplate row per attrItem entry, then
        // repositions it so the rows are laid out again.
        mTotalDesTable.container.Clear();
        mTotalDesTable.SetContents(practiveData.attrItem.ToArray());
        mTotalDesTable.container.Reposition();

        // The "no attribute" hint appears only at level 0 with an empty attribute list.
        if (practiveData.upgradeLevel == 0 && practiveData.attrItem.Count == 0)
        {
            mNoAttr.gameObject.SetActive(true);
        }
        else
        {
            mNoAttr.gameObject.SetActive(false);
        }
        // At max level the dot ring and the next-attribute info are hidden. The finish flag then
        // picks the activation part plus the FixComplete label (not finished) or the completed
        // view (finished).
        if (practiveData.upgradeLevel == practiveData.upgradeMaxLevel)
        {
            mDotPanel.gameObject.SetActive(false);
            mFixInfo.SetActive(false);
            if (practiceItem.finish == false)
            {
                mActivatePart.SetActive(true);
                mActivateComplete.SetActive(false);

                mFixComplete.gameObject.SetActive(true);
            }
            else
            {
                mActivatePart.SetActive(false);
                mActivateComplete.SetActive(true);

                mFixComplete.gameObject.SetActive(false);
            }
        }
        else
        {
            mDotPanel.gameObject.SetActive(true);
            mFixInfo.SetActive(true);
            mActivatePart.SetActive(false);
            // The level wraps around the positions, e.g. 8 positions at level 10 give index 2, so
            // position 2's explain text becomes the title.
            this.pointDes_.text = practiceItem.posItem[practiveData.upgradeLevel % practiceItem.posItem.Count].explain;
            mFixComplete.gameObject.SetActive(false);
            // Only the first entry of nextAttrItem is previewed, with a "%" suffix for attribute
            // types that show as percentages.
            mCurrAttrName.text = XBActorCommon.PropertyDefine.GetAttName(practiveData.nextAttrItem[0].attriType);
            if (CommonTools.IsAttrShowPercent(practiveData.nextAttrItem[0].attriType))
            {
                mCurrAttrValue.text = practiveData.nextAttrItem[0].attriValue.ToString() + "%";
            }
            else
            {
                mCurrAttrValue.text = practiveData.nextAttrItem[0].attriValue.ToString();
            }
        }

        // The bound is inclusive, so with index 2 the dots "0", "1" and "2" get the lit sprite,
        // and only dot "2" shows its description. Dots named by index must already exist, which
        // Datas ensures.
        for (int i = 0; i <= practiveData.upgradeLevel % practiceItem.posItem.Count; i++)
        {
            string upLevel = i.ToString();
            mDotPanel.transform.Find(upLevel).GetComponent<UISprite>().spriteName = "fq-tx1";
            if (i == practiveData.upgradeLevel % practiceItem.posItem.Count)
            {
                mDotPanel.transform.Find((practiveData.upgradeLevel % practiceItem.posItem.Count).ToString()).transform.Find("pointDes").gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Builds the static part of the panel: the star rate text, the name, the 3D model, and one dot
    /// per posItem entry placed at its posX/posY.
    /// </summary>
    private void Datas()
    {
        ArtifactItem practiceItem = PracticeManager.GetInst().PracticeItem;
        // Localised prefix 47103 followed by the star rate and a percent sign.
        mThisProperty.text = string.Format("{0}{1}%", ManualLangCommon.GetString(47103, false), practiceItem.starItem.rate);
        mLongyuName.text = practiceItem.artifactName;
        Load3DCharacter(practiceItem.shapeItem, practiceItem);
        for (int i = 0; i < practiceItem.posItem.Count; i++)
        {
            string count = i.ToString();
            Vector3 dotPos = new Vector3(practiceItem.posItem[i].posX, practiceItem.posItem[i].posY, 0);
            Transform dot = mDotPanel.transform.Find(count);
            // Existing children are reused and repositioned, and a clone of mRedDot is made only
            // when the index has no child, so repeated calls (for example on each activation
            // event) do not duplicate dots.
            if (dot == null)
            {
                GameObject ins = GameObject.Instantiate<GameObject>(mRedDot);
                ins.transform.parent = mDotPanel.transform;
                ins.transform.localPosition = dotPos;
                ins.transform.localScale = Vector3.one;
                ins.transform.Find("pointDes").GetComponent<UILabel>().text = practiceItem.posItem[i].explain;
                ins.transform.Find("pointDes").gameObject.SetActive(true);
                ins.GetComponent<UISprite>().spriteName = "longyu_1";
                // Naming the clone by its index is what lets Data and later Datas calls find it
                // again.
                ins.name = count;
                dot = ins.transform;
            }
            else
            {
                dot.localPosition = dotPos;
                dot.GetComponent<UISprite>().spriteName = "longyu_1";
                dot.Find("pointDes").gameObject.SetActive(true);
            }

            Transform pointDes = dot.Find("pointDes");
            // Places the label by ring index: index 0 above (+46 y), 1–3 to the right (+80 x), 4
            // below (−46 y), and 5 or more to the left (−80 x).
            if (i == 0)
            {
                pointDes.localPosition = new Vector3(0, 46f, 0);
            }
            else if (i < 4)
            {
                pointDes.localPosition = new Vector3(80f, 0, 0);
            }
            else if (i == 4)
            {
                pointDes.localPosition = new Vector3(0, -46f, 0);
            }
            else
            {
                pointDes.localPosition = new Vector3(-80f, 0, 0);
            }
        }
    }

    /// <summary>
    /// Shows the first goods entry of starItem as the activation cost, and does nothing when
    /// goodItems is null.
    /// </summary>
    private void RefeshActivateConsum()
    {
        ArtifactItem practiceItem = PracticeManager.GetInst().PracticeItem;
        if (practiceItem.starItem.goodItems != null)
        {
            mActivateConsumeIcon.IconID = practiceItem.starItem.goodItems.goodses[0].item.commonItem.imageId;
            int haveNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(practiceItem.starItem.goodItems.goodses[0].item.commonItem.goodsId, false, false);
            // The owned/needed text gets the red prefix when owned is short, e.g. owning 3 of 5
            // gives Red + "3/5", while owning 6 gives plain "6/5".
            mActivateConsumeNum.text = haveNum < practiceItem.starItem.goodItems.goodses[0].num ? CommonTools.Red + haveNum
                + "/" + practiceItem.starItem.goodItems.goodses[0].num.ToString() : haveNum + "/" + practiceItem.starItem.goodItems.goodses[0].num.ToString();
            CommonTools.SetQuality(mActivateConsumeQuality, practiceItem.starItem.goodItems.goodses[0].item.commonItem.qualityType);
            CommonTools.SetGoodsEffect(mActivateConsumeEffect, practiceItem.starItem.goodItems.goodses[0].item.commonItem.effectId);

            // Localised prefix 47106 followed by the rate after the next activation.
            mActivateEffect.text = string.Format("{0}{1}%", ManualLangCommon.GetString(47106, false), practiceItem.starItem.nextRate);
        }
    }

    private void Load3DCharacter(ShapeItem shapeItem, ArtifactItem item)
    {
        // The model is described by the shape's bipId and its body-part items.
        SpriteProtoData spriteData = SpriteProtoData.Create(shapeItem.bipId.ToString(), shapeItem.items, false);

        if (txChar == null)
        {
            // First call only: creates the render-texture unit, switches its camera to perspective
            // with a 45° field of view, and shifts the model by +0.4 on y and −46.8 on z with a
            // fixed yaw. Later calls only swap the model's parts.
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteData);
            txChar.Enable();
            modelTexture.mainTexture = txChar.texture;
            RenderTextureUnit render = RenderTextureMngr.Instance().Get(txChar.Name);
            render.camera.orthographic = false;
            render.camera.fieldOfView = 45;
            txChar.model.transform.position -= new Vector3(0, -0.4f, 46.8f);
            txChar.model.transform.rotation = Quaternion.Euler(0, -156.5f, 0);
        }
        else
        {
            txChar.model.ChangeView(spriteData.bipResName, spriteData.bodypartDic);
        }
        // The shape's scale is divided by 100 before being applied, on both paths.
        this.txChar.model.SetModelScale(shapeItem.scale / 100);
    }

    public override void OnOpenBegin()
    {
    }

    //初始状态
    protected override void InitUI()
    {
        base.InitUI();
    }


    /// <summary>
    /// Data and Datas are both subscribed to the activation event, while the upgrade event skips
    /// Datas, so the dot layout is only rebuilt on activation.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        PracticeManager.GetInst().OnPractiveUp += Data;
        PracticeManager.GetInst().OnPractiveUp += RefeshActivateConsum;
        PracticeManager.GetInst().OnPractiveUp += RefreshBattleScore;
        PracticeManager.GetInst().OnPractiveActivate += Datas;
        PracticeManager.GetInst().OnPractiveActivate += Data;
        PracticeManager.GetInst().OnPractiveActivate += RefreshBattleScore;
        PracticeManager.GetInst().OnPractiveActivate += RefeshActivateConsum;
        // Owned-goods changes re-run the cost text so the red shortage mark follows the inventory.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += RefeshActivateConsum;

        //初始化公共货币UI
        currencyHelper.Init();

        // Datas runs before Data because Data finds dots by index, and those dots are created by
        // Datas.
        RefreshBattleScore();
        Datas();
        Data();
        RefeshActivateConsum();
    }

    /// <summary>
    /// Removes every handler added in OnOpenComplete; without this, a reopened panel would get each
    /// refresh more than once.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        PracticeManager.GetInst().OnPractiveUp -= Data;
        PracticeManager.GetInst().OnPractiveUp -= RefeshActivateConsum;
        PracticeManager.GetInst().OnPractiveUp -= RefreshBattleScore;
        PracticeManager.GetInst().OnPractiveActivate -= Data;
        PracticeManager.GetInst().OnPractiveActivate -= Datas;
        PracticeManager.GetInst().OnPractiveActivate -= RefreshBattleScore;
        PracticeManager.GetInst().OnPractiveActivate -= RefeshActivateConsum;
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= RefeshActivateConsum;
    }

    /// <summary>
    /// Opens the tip for the first goods entry of the activation cost, which expects goodItems to
    /// be non-null.
    /// </summary>
    public void OnClickItemBtn(GameObject pObj)
    {
        ArtifactItem practiceItem = PracticeManager.GetInst().PracticeItem;
        ItemCell itemCell = CommonTools.GetItemCell(practiceItem.starItem.goodItems.goodses[0].item, 1);
        TipsUtils.OpenTips(TipsSource.NPCShop, itemCell);
    }
    GameObject mitem;
    GameObject mActivatePart;
    UILabel mActivateEffect;
    UILabel mActivateConsumeNum;
    UISprite mActivateConsumeQuality;
    UILabel mThisProperty;
    UIIcon mActivateConsumeIcon;
    GameObject mActivateConsumeEffect;
    GameObject mActivateComplete;
    ParticleEffectProxy mEffect;
    UILabel mConsumeItem;
    UILabel mConsumeItem1;
    UIGrid mConsumeGrid;
    /// <summary>
    /// Matches the widget's GameObject name to a field. Names not listed fall through with no
    /// effect.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "item":
                mitem = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickItemBtn;
                break;
            case "stars_own":
                mOwnStar = (widget as SUILableWidget).lable;
                break;
            case "CurrAttrName":
                mCurrAttrName = (widget as SUILableWidget).lable;
                break;
            case "CurrAttrValue":
                mCurrAttrValue = (widget as SUILableWidget).lable;
                break;
            case "FightingValue":
                mFightingValue = (widget as SUILableWidget).lable;
                break;
            case "LongyuName":
                mLongyuName = (widget as SUILableWidget).lable;
                break;
            case "FixComplete":
                mFixComplete = (widget as SUILableWidget).lable;
                break;
            case "ThisProperty":
                mThisProperty = (widget as SUILableWidget).lable;
                break;
            case "NoAttr":
                mNoAttr = (widget as SUILableWidget).lable;
                break;
            case "pointDes":
                pointDes_l = (widget as SUILableWidget).lable;
                break;
            case "title":
                this.pointDes_ = (widget as SUILableWidget).lable;
                break;
            case "functionDes":
                functionDes = (widget as SUILableWidget).lable;
                break;
            case "RedDot":
                mRedDot = widget.widgetGo;
                break;
            case "GreenDot":
                mGreenDot = widget.widgetGo;
                break;
            case "TotalDesTable":
                this.mTotalDesTable = widget as ContainerWidget;
                break;
            case "model_texture":
                modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "DotPanel":
                mDotPanel = widget.widgetGo;
                break;
            case "SelectDotPanel":
                mSelectDotTable = widget.widgetGo.GetComponent<UITable>();
                break;
            case "Toggle":
                mPointToggle = widget.widgetGo;
                // The toggle gets a SelectPoint component that assembles its own child sprites
                // immediately.
                SelectPoint selectpoint = mPointToggle.AddComponent<SelectPoint>();
                selectpoint.AutoAssembleUI();
                break;
            case "MarkLeft":
                mMarkLeft = widget.widgetGo;
                break;
            case "MarkRight":
                mMarkRight = widget.widgetGo;
                break;
            //當前元素
            case "Curr":
                mFixInfo = widget.widgetGo;
                break;
            case "money_component":
                // This component is what currencyHelper.Init in OnOpenComplete works on.
                currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
            case "fixButton":
                mFixBtn = widget as ButtonWidget;
                break;
            case "ActivatePart":
                mActivatePart = widget.widgetGo;
                break;
            case "Effect":
                mActivateEffect = (widget as SUILableWidget).lable;
                break;
            case "QualityFrame":
                mActivateConsumeQuality = (widget as SUISpriteWidget).sprite;
                break;
            case "ItemIcon":
                mActivateConsumeIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "count":
                mActivateConsumeNum = (widget as SUILableWidget).lable;
                break;
            case "ItemEffect":
                mActivateConsumeEffect = widget.widgetGo;
                break;
            case "ActivateComplete":
                mActivateComplete = widget.widgetGo;
                break;
            case "ui_effect":
                // The particle effect is attached to the panel and starts playing as soon as the
                // widget is assembled.
                mEffect = new ParticleEffectProxy(widget.widgetGo);
                mEffect.SetAttachToPanel(true);
                mEffect.SetScale(1f);
                mEffect.Play(23452.ToString(), false);
                break;
            case "money":
                mConsumeItem = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "money1":
                mConsumeItem1 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "consumeGrid":
                mConsumeGrid = widget.widgetGo.GetComponent<UIGrid>();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Sends request 762 with only the artifact id; any change on screen comes through the
    /// OnPractiveActivate subscribers.
    /// </summary>
    public void OnClickActivate()
    {
        ArtifactItem practiceItem = PracticeManager.GetInst().PracticeItem;
        C0762_ArtifactStarReqMessage message = new C0762_ArtifactStarReqMessage();
        message.artifactId = practiceItem.artifactId;
        Notification req = GameServerHelper.GetInstance().GetMessage(762);
        req.SetData(message);
        GameServerHelper.GetInstance().SendMessage(req);
    }
    public int roleStar;
    public int roleCoin;
    public int roleItem;
    public float deltaTotal;
    public bool isPress;
    public bool isOver;
    public bool canFix = true;
    LongAttriTemplate tmp;
    LongAttriTemplate mCurhit;

    /// <summary>
    /// Loads the row template and hands it to mTotalDesTable, so the TotalDesTable widget must
    /// already be assigned when this runs.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        tmp = SteinGeneralUtils.EnsureComponent<LongAttriTemplate>(base.Module.LoadGameObject("AttrTemplate"));
        tmp.gameObject.SetActive(true);
        mTotalDesTable.SetPrefab(tmp);
        // Row events from the attribute table are routed to HandleItemEvent.
        mTotalDesTable.container.OnItemEvent += HandleItemEvent;
    }
    /// <summary>
    /// Keeps the row that raised the event as mCurhit, whatever the event code is.
    /// </summary>
    private void HandleItemEvent(int eventOp, ASUIItemBase item)
    {
        mCurhit = item as LongAttriTemplate;
        RefreshBuyItemInfo();
    }
    private void RefreshBuyItemInfo()
    {
        if (mCurhit == null)
        {
            return;
        }
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override void OnStop(object param = null)
    {
    }

    //修炼
    public void OnClickFix()
    {
        // Sends request 761 with only the artifact id; the panel updates when OnPractiveUp
        // subscribers run.
        ArtifactItem practiceItem = PracticeManager.GetInst().PracticeItem;
        C0761_ArtifactUpgradeReqMessage message = new C0761_ArtifactUpgradeReqMessage();
        message.artifactId = practiceItem.artifactId;
        Notification req = GameServerHelper.GetInstance().GetMessage(761);
        req.SetData(message);
        GameServerHelper.GetInstance().SendMessage(req);
    }

    //关闭修炼界面
    public void OnClickClose()
    {
        // The module is closed first, and then the preview model is destroyed.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefinePractice.MODULE_ID);
        this.txChar.Destroy();
    }
}

//属性条
public class LongAttriTemplate : ASUIItemBase
{
    /// <summary>
    /// One row of the attribute table, filled from an AttriTypeValueItem.
    /// </summary>
    public UILabel mAttrName;
    public UILabel mAttrValue;
    public GameObject mBg;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "AttrName":
                mAttrName = (widget as SUILableWidget).lable;
                break;
            case "AttrValue":
                mAttrValue = (widget as SUILableWidget).lable;
                break;
            case "bg":
                mBg = widget.widgetGo;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Expects an AttriTypeValueItem; the value gets a "%" suffix when the attribute type is shown
    /// as a percentage.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        this.gameObject.SetActive(true);

        AttriTypeValueItem temp = content as AttriTypeValueItem;

        mAttrName.text = XBActorCommon.PropertyDefine.GetAttName(temp.attriType);
        if (CommonTools.IsAttrShowPercent(temp.attriType))
        {
            mAttrValue.text = temp.attriValue.ToString() + "%";
        }
        else
        {
            mAttrValue.text = temp.attriValue.ToString();
        }
    }
}


/// <summary>
/// Holds the selected and unselected dot sprites of the toggle it is attached to.
/// </summary>
public class SelectPoint : ASUIItemBase
{
    public UISprite mSelectPoint;
    public UISprite mNotSelectPoint;
    public int pID;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        var type = widget.data.type;
        // Only sprite widgets are considered, so same-named widgets of other types are ignored.
        if (type != SteinUIWidgetType.Sprite)
        {
            return;
        }

        switch (widget.widgetGo.name)
        {
            case "SelectedDot":
                mSelectPoint = (widget as SUISpriteWidget).sprite;
                break;
            case "NotSelectedDot":
                mNotSelectPoint = (widget as SUISpriteWidget).sprite;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {

    }
}
