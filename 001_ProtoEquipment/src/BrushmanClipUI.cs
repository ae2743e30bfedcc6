/*
 * Shows a browser of icecept entries. A container lists items from BrushManDataManager, and
 * picking a row (item event 0) copies its data into mCurIceceptItem and redraws the detail panel:
 * stars, score, names, fragment progress, icons and a rotatable 3D preview drawn through a render
 * texture. Widget references are bound by GameObject name in OnPostWidgetAssemble, and
 * ManualAssembleUI and OnOpenComplete rely on those fields already being set. The summon and go
 * buttons send server messages 429 and 1021 built from mCurIceceptItem, so a row must be selected
 * first. The preview unit is created on the first selection, reused afterwards and released in
 * OnCloseComplete.
 */
using ProtoIcecept;
using ProtoProceed;
using Albenor.Commons.Network;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class BrushmanClipUI : ASteinUIBase
{
    UILabel mCombatLabel;
    UILabel mBrushmanName;
    UILabel mFuShengDes;
    UILabel mClipName;
    UILabel mClipNum;

    ContainerWidget mClipContainer;
    UISprite mBrushmanTypeSprite;

    UIIcon mFuShengIcon;    //附生技能
    UIIcon mSummonIcon; 

    GameObject mStarsRoot;
    ProgressBarWidget mClipNumProgress;

    ButtonWidget mSommonBtn;
    ButtonWidget mGoBtn;

    UITexture modelTexture;
    UI3DCharacterRotate characterRotate;

    ButtonWidget mAttackToggle;
    ButtonWidget mDefenseToggle;
    ButtonWidget mAssistToggle;

    IceceptItem mCurIceceptItem;
    CommonCurrencyHelper mMoneyComponent;

    ParticleEffectProxy mEffect;

    /// <summary>
    /// Shared by every instance and built once, on the first widget assembly. It maps a widget
    /// GameObject name to the case index switched on in OnPostWidgetAssemble.
    /// </summary>
    static Dictionary<string, int> widgetNameLookup;

    /// <summary>
    /// Carries the ids and outward item list from SetOutward to Load3DCharacter, which reads
    /// bipResId and outwarditemlist from it.
    /// </summary>
    class SpriteOutwardItem
    {
        public int hearId;
        public int spirtProtoId;		
        public int bipResId;		
        public List<ProtoCommon.RoleOutwardItem> outwarditemlist;
    }

    public override void OnStart(object param = null)
    {
    }

    public override void OnOpenBegin()
    {        
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Loads the row prefab and makes sure it has a BrushmanClipItem component. Every row the
        // container creates is therefore one, which is why the handlers and loops below can cast
        // rows back to that type.
        BrushmanClipItem itemDele = Module.LoadGameObject("BrushmanClipItem").EnsureComponent<BrushmanClipItem>(); ;
        mClipContainer.SetPrefab(itemDele);
        // Row events are routed to container_OnItemEvent, where event 0 is the only one acted on.
        mClipContainer.container.OnItemEvent += container_OnItemEvent;
    }    
    
    void container_OnItemEvent(int eventOp, ASUIItemBase item)
    {
        if (eventOp == 0)
        {
            BrushmanClipItem brushmanClipItem = item as BrushmanClipItem;

            // Builds a fresh IceceptItem field by field, so mCurIceceptItem is a separate object
            // from the row's data. itemList is assigned by reference, so both objects still share
            // the same outward list.
            IceceptItem data = new IceceptItem();
            data.basicStar = brushmanClipItem.mIceceptItem.basicStar;
            data.battleScore = brushmanClipItem.mIceceptItem.battleScore;
            data.bipId = brushmanClipItem.mIceceptItem.bipId;
            data.composeNum = brushmanClipItem.mIceceptItem.composeNum;
            data.goId = brushmanClipItem.mIceceptItem.goId;
            data.fragmentId = brushmanClipItem.mIceceptItem.fragmentId;
            data.fragmentName = brushmanClipItem.mIceceptItem.fragmentName;
            data.iceceptId = brushmanClipItem.mIceceptItem.iceceptId;
            data.iceceptName = brushmanClipItem.mIceceptItem.iceceptName;
            data.iceceptType = brushmanClipItem.mIceceptItem.iceceptType;
            data.iconId = brushmanClipItem.mIceceptItem.iconId;
            data.itemList = brushmanClipItem.mIceceptItem.itemList;
            data.modelId = brushmanClipItem.mIceceptItem.modelId;
            data.bodySize = brushmanClipItem.mIceceptItem.bodySize;
            data.musicId = brushmanClipItem.mIceceptItem.musicId;
            data.skillIconId = brushmanClipItem.mIceceptItem.skillIconId;
            data.skillId = brushmanClipItem.mIceceptItem.skillId;
            data.skillName = brushmanClipItem.mIceceptItem.skillName;
            data.tips = brushmanClipItem.mIceceptItem.tips;

            UpdateIceceptInfo(data);
            SetItemHighLight(item as BrushmanClipItem);
        }
    }

    /// <summary>
    /// 更新某一个符灵的数据
    /// </summary>
    /// <param name="iceceptId"></param>
    public void UpdateContents(int iceceptId)
    {
        // Refreshes only the rows whose iceceptId matches, then redraws the detail panel from the
        // current selection. This needs mCurIceceptItem to have been set by an earlier row
        // selection.
        for (int i = 0; i < mClipContainer.container.Count; i++)
        {
            BrushmanClipItem item = mClipContainer.container.GetItem(i) as BrushmanClipItem;

            if (item.mIceceptItem.iceceptId == iceceptId)
            {
                item.UpdateData();
            }
        }
        UpdateIceceptInfo(mCurIceceptItem);
    }

    /// <summary>
    /// 设置符灵的高亮状态
    /// </summary>
    /// <param name="brushmanClipItem"></param>
    void SetItemHighLight(BrushmanClipItem brushmanClipItem)
    {
        // Turns off the selected sprite on every row before turning on the chosen one, so at most
        // one row shows as selected.
        for (int i = 0; i < mClipContainer.container.Count; i++)
        {
            var item = mClipContainer.container.GetItem(i) as BrushmanClipItem;
            NGUITools.SetActive(item.mSelectedSprite.gameObject, false);
        }

        NGUITools.SetActive(brushmanClipItem.mSelectedSprite.gameObject, true);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mMoneyComponent.Init();
        // These type 0 contents are replaced at once by AttackToggkeBtn's unfiltered list, so the
        // rows shown and the first row selected come from the full list.
        mClipContainer.SetContents(BrushManDataManager.GetInstance().IceceptGridData.IceceptItemList.FindAll(o => o.iceceptType == 0).ToArray());
        mClipContainer.container.Reposition();
        AttackToggkeBtn();
        // On an empty list no row is selected, and the detail panel is left unfilled.
        if (mClipContainer.container.Count > 0)
        {
            BrushmanClipItem brushmanClipItem = mClipContainer.container.GetItem(0) as BrushmanClipItem;
            brushmanClipItem.ItemSelect();           
        }

        // If guide 1003 step 4 is active, the summon button is handed to the guide with
        // ZhaohuanBtnClick as its action.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(1003, 4))
        {           
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mSommonBtn.widgetGo, ZhaohuanBtnClick, 1003, 4);
            return;
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Names that are not in the lookup are ignored, so those widgets keep no reference in this
        // class.
        string k=widget.widgetGo.name;
        if (k != null)
        {
            if (widgetNameLookup == null)
            {
                var dictionary = new Dictionary<string, int>(20);
                dictionary.Add("itemContainer", 0);
                dictionary.Add("CombatValueLabel", 1); 
                dictionary.Add("NameLabel", 2); 
                dictionary.Add("AblityIconLabel", 3); 
                dictionary.Add("ClipNameLabel", 4); 
                dictionary.Add("RequireNumLabel", 5); 
                dictionary.Add("CareerSprite", 6);
                dictionary.Add("AblityIconSprite", 7);
                dictionary.Add("summmonIconSprite", 8);
                dictionary.Add("SummonButton", 9);
                dictionary.Add("GoButton", 10);
                dictionary.Add("AttackToggle", 11);
                dictionary.Add("DefineToggle", 12);
                dictionary.Add("HelpToggle", 13);
                dictionary.Add("NumProgressBar", 14);
                dictionary.Add("Star", 15);
                dictionary.Add("model_rotation", 16);
                dictionary.Add("model_texture", 17);
                dictionary.Add("money_component", 18);
                dictionary.Add("role_bg_2", 19);
                widgetNameLookup = dictionary;
            }
            int num;            
            if (widgetNameLookup.TryGetValue(k, out num))
            {
                // Cases 16 and 18 add a new component rather than fetch an existing one, so each
                // assembly of those widgets attaches its own rotator and currency helper.
                switch (num)
                {
                    case 0:
                        mClipContainer = widget as SUIContainerWidget;
                        break;
                    case 1:
                        mCombatLabel = (widget as SUILableWidget).lable;
                        break;       
                    case 2:
                        mBrushmanName = (widget as SUILableWidget).lable;
                        break;       
                    case 3:
                        mFuShengDes = (widget as SUILableWidget).lable;
                        break;            
                    case 4:
                        mClipName = (widget as SUILableWidget).lable;
                        break;        
                    case 5:
                        mClipNum = (widget as SUILableWidget).lable;
                        break;    
                    case 6:
                        mBrushmanTypeSprite = (widget as SUISpriteWidget).sprite;
                        break;
                    case 7:
                        mFuShengIcon = widget.widgetGo.GetComponent<UIIcon>();
                        break; 
                    case 8:
                        mSummonIcon = widget.widgetGo.GetComponent<UIIcon>();
                        break; 
                    case 9:
                        mSommonBtn = widget as SUIButtonWidget;
                        break;
                    case 10:
                        mGoBtn = widget as SUIButtonWidget;
                        break;
                    case 11:
                        mAttackToggle = widget as SUIButtonWidget;
                        break;
                    case 12:
                        mDefenseToggle = widget as SUIButtonWidget;
                        break;
                    case 13:
                        mAssistToggle = widget as SUIButtonWidget;
                        break;
                    case 14:
                        mClipNumProgress = widget as SUIProgressBarWidget;
                        break; 
                    case 15:
                        mStarsRoot = widget.widgetGo;
                        break;
                    case 16:
                        characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                        break; 
                    case 17:
                        modelTexture = widget.widgetGo.GetComponent<UITexture>();
                        break;
                    case 18:
                        mMoneyComponent = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                        break;
                    case 19:
                        // The role_bg_2 widget hosts a particle effect attached to the panel at
                        // scale 1, started as soon as the widget is assembled.
                        mEffect = new ParticleEffectProxy(widget.widgetGo);
                        mEffect.SetAttachToPanel(true);
                        mEffect.SetScale(1.0f);
                        mEffect.Play(23450.ToString(), false); 
                        break;
                }
            }
        }
    }
    
    /// <summary>
    /// 更新符灵数据
    /// </summary>
    /// <param name="IceceptItem"></param>
    void UpdateIceceptInfo(IceceptItem IceceptItem)
    {
        // Stores the item first, so UpdateContents and the button handlers later act on the entry
        // the panel shows.
        mCurIceceptItem = IceceptItem;
        SetOutward(IceceptItem.modelId, IceceptItem.bipId, IceceptItem.itemList, IceceptItem.bodySize);

        // 设置星等
        ShowStarsByStarLevel(IceceptItem.basicStar, mStarsRoot);

        // 设置战斗力
        mCombatLabel.text = IceceptItem.battleScore.ToString();
        //	设置名字
        mBrushmanName.text = BrushManDataManager.GetInstance().SetNameByStar(IceceptItem);
        // 附生描述
        mFuShengDes.text = IceceptItem.tips;
        // 设置碎片名称
        mClipName.text = BrushManDataManager.GetInstance().SetNameByStar(IceceptItem);				

        //根据碎片Id，判断角色是否拥有碎片（碎片类型的数据在玩家背包中，所以要在背包中找）
        int goodsNum = 0;
        // Owned fragments are counted by fragmentId. For example, 3 owned of composeNum 10 gives
        // the label 3/10 and progress 0.3. With composeNum 0 the float division yields infinity or
        // NaN instead of throwing.
        goodsNum = RoleCharacter.GetInstance().RolePlayer.ChipManager.GetItemNumByGoodsId(IceceptItem.fragmentId);
        mClipNum.text = goodsNum.ToString() + "/" + IceceptItem.composeNum;
        mClipNumProgress.Value = goodsNum * 1.0f / IceceptItem.composeNum;

        mBrushmanTypeSprite.spriteName = CommonTools.GetSpriteNameByType(IceceptItem.iceceptType);
        mFuShengIcon.IconID = IceceptItem.skillIconId;
        mSummonIcon.IconID = IceceptItem.iconId;

        //判断是显示前往按钮还是召唤按钮
        if (goodsNum < IceceptItem.composeNum)
        {
            NGUITools.SetActive(mGoBtn.widgetGo, IceceptItem.goId > 0);//goId大于0时才显示，否则这个符生的召唤后终结点是NPC，需要点击后再交互查看同样的界面，不需要做赴战态
            NGUITools.SetActive(mSommonBtn.widgetGo, false);
        }
        else
        {
            // Once owned fragments reach composeNum (for example 10 of 10), only the summon button
            // shows. Below that, only the go button can show.
            NGUITools.SetActive(mGoBtn.widgetGo, false);
            NGUITools.SetActive(mSommonBtn.widgetGo, true);
        }
    }

    /// <summary>
    /// 附生Icon点击事件
    /// </summary>
    public void FushengIconClick()
    {
    }

    /// <summary>
    /// 查看召唤条件， 应该是来获取符灵
    /// </summary>
    public void ZhaohuanTiaojianClick()
    {
    }

    /// <summary>
    /// 发送符灵召唤请求
    /// </summary>
    public void ZhaohuanBtnClick()
    {
        // Asks the server to summon the selected icecept through message 429. It needs
        // mCurIceceptItem to be set, and it leaves this panel open.
        C0429_SummonRoleIceceptReqMessage msg = new C0429_SummonRoleIceceptReqMessage();
        msg.iceceptId = mCurIceceptItem.iceceptId;
        Notification notification429 = GameServerHelper.GetInstance().GetMessage(429);
        notification429.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification429);
    }

    /// <summary>
    /// 前往符灵
    /// </summary>
    public void QIanWangBtnClick()
    {
        // Sends message 1021 with the selected entry's goId, then closes this UI.
        C1021_ProceedGoReqMessage msg = new C1021_ProceedGoReqMessage();
        Notification goNf = GameServerHelper.GetInstance().GetMessage(1021);
        msg.goId = mCurIceceptItem.goId;
        goNf.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(goNf);
        SelfClose();
    }

    /// <summary>
    /// 显示所有符灵
    /// </summary>
    public void AttackToggkeBtn()
    {
        // Unlike the other two toggle handlers, this fills the container with the whole list, with
        // no type filter, and does not set a toggle's value.
        mClipContainer.SetContents(BrushManDataManager.GetInstance().IceceptGridData.IceceptItemList.ToArray());
        mClipContainer.container.Reposition();
    }

    /// <summary>
    /// 显示防御灵符
    /// </summary>
    public void DefineToggleBtn()
    {
        // Setting the toggle's value from code keeps the toggle in step when this method is called
        // directly. Rows are then filtered to iceceptType 1.
        mDefenseToggle.widgetGo.GetComponent<UIToggle>().value = true;
        mClipContainer.SetContents(BrushManDataManager.GetInstance().IceceptGridData.IceceptItemList.FindAll(o => o.iceceptType == 1).ToArray());
        mClipContainer.container.Reposition();
    }

    /// <summary>
    /// 显示辅助灵符
    /// </summary>
    public void AssistToggleBtn()
    {
        // Same pattern as DefineToggleBtn, but for iceceptType 2.
        mAssistToggle.widgetGo.GetComponent<UIToggle>().value = true;
        mClipContainer.SetContents(BrushManDataManager.GetInstance().IceceptGridData.IceceptItemList.FindAll(o => o.iceceptType == 2).ToArray());
        mClipContainer.container.Reposition();
    }

    /// <summary>
    ///  点击关闭按钮
    /// </summary>
    public void CloseButton()
    {
        // When the role owns at least one icecept, UI 0 of this module is opened before this one
        // closes.
        if (BrushManDataManager.GetInstance().RoleIceceptItemList.Count > 0)
        {
            Module.OpenUI(0);
        }
        SelfClose();
    }

    /// <summary>
    /// 通过星等显示星星
    /// </summary>  
    void ShowStarsByStarLevel(int star_level, GameObject obj)
    {
        // Activates the star root, hides every child star by alpha, then shows the first
        // star_level of them. For example, level 3 with 5 children shows children 0 to 2. A
        // star_level above the child count makes GetChild go out of range.
        NGUITools.SetActive(obj, true);
        for (int i = 0; i < obj.transform.childCount; i++)
        {
            var curSprite = obj.transform.GetChild(i).GetComponent<UISprite>();
            curSprite.alpha = 0;
        }

        for (int i = 0; i < star_level; i++)
        {
            var curSprite = obj.transform.GetChild(i).GetComponent<UISprite>();
            curSprite.alpha = 1;
        }
    }

    void SetOutward(int t_hearId, int t_bipResId, List<ProtoCommon.RoleOutwardItem> t_OutitemList, float bodySize)
    {
        SpriteOutwardItem s_Item = new SpriteOutwardItem();
        s_Item.hearId = t_hearId;
        s_Item.bipResId = t_bipResId;
        s_Item.outwarditemlist = t_OutitemList;
        Load3DCharacter(s_Item, bodySize);
    }
    UIRenderPreviewModel txChar = null;
    void Load3DCharacter(SpriteOutwardItem OutWardInfo, float bodySize)
    {
        SpriteProtoData mCurSpritePro;

        // Builds the prototype data from the bip resource id, as a string, together with the
        // outward item list.
        mCurSpritePro = SpriteProtoData.Create(OutWardInfo.bipResId.ToString(), OutWardInfo.outwarditemlist, false);

        // The first call creates the render-texture unit, hooks ResReadyEvent, binds its texture
        // to modelTexture and lifts the model by 0.55 on y, since a negative offset is subtracted.
        // Later calls only swap the view and rescale, so that lift is applied once per unit.
        if (txChar == null)
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(mCurSpritePro);
            txChar.OnLoadReadyInvoke = ResReadyEvent;
            txChar.Enable();
            txChar.model.SetModelScale(bodySize);
            modelTexture.mainTexture = txChar.texture;

            txChar.model.transform.position -= new Vector3(0, -0.55f, 0);
        }
        else
        {
            txChar.ChangeView(mCurSpritePro.bipResName, mCurSpritePro.bodypartDic);
            txChar.model.SetModelScale(bodySize);
        }
        // Re-pointed on every call so the rotator always drives the current model.
        characterRotate.target = txChar.model.transform;
    }
    void ResReadyEvent()
    {
        // Runs once the unit reports that loading is done: it reveals the model root and starts
        // the idle animation.
        txChar.model.root.SetActive(true);
        txChar.model.AnimIdle();
    }

    public override void OnStop(object param = null)
    {
        // Clears the rows when the UI stops. The preview unit is released separately, in
        // OnCloseComplete.
        mClipContainer.container.Clear();
    }
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Removing the unit and setting txChar to null makes the next Load3DCharacter create a
        // fresh one, with its callback, texture binding and position lift.
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
    }
}
