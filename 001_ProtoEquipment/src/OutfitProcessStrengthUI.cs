/*
 * Runs an equipment strengthening panel. It shows the selected item's frame, icon, name and
 * next-level marker, then asks the game server for strengthening info with message 540.
 * RefreshStrengthUI fills the success-rate labels, attribute rows and cost panels from the reply.
 * The two buttons send message 541 for one or five attempts and disable both buttons until a 0.2
 * second Invoke, a failure, a new item or OnDisable enables them again. ReqRequestData handles a
 * success by playing effects and asking for fresh info, StrengthFailed handles a failure, and
 * OnStop tears down every particle proxy.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Albenor;
using Albenor.Commons;
using Albenor.Commons.Network;
using System.Linq;
using static XBActorCommon;

/// <summary>
/// One row of the attribute list, built in RefreshStrengthUI and handed to the StrengthPropertyItem
/// prefab: the color-marked attribute name, the item's base value, the gain from this step and the
/// strengthened total, all as display strings.
/// </summary>
public class StrengthPropertyItemData
{
    public string type;
    public string value;
    public string upValue;
    public string totalValue; 
}

public class OutfitProcessStrengthUI : ASteinUIBase
{
    private GameObject mStrengthRootObj;

    /// <summary>
    /// Sent as an int in both the info and strengthen requests, so it must match the container the
    /// item really sits in.
    /// </summary>
    private GoodsContainerType currentOutfitSource;
    private ItemCell currentOutfit;
    private ContainerWidget strengthBasicAttContainer;
    private ContainerWidget strengthActiveContainer;
    private UISprite strengthOutfitFrame;
    private UIIcon strengthOutfitIcon;
    private UILabel strengthOutfitName;
    private UILabel strengthOutfitLevel;
    private GameObject strengthOutfitEffect;

    private CommonConsumeHelper mConsume1;
    private CommonConsumeHelper mConsume2;
    private GameObject mConsumePanel1;
    private GameObject mConsumePanel2;

    private UILabel strengthLevel;

    private UILabel succLevel;
    private UILabel addSuccLevel;
    private UISprite strengthUpSprite;
    private GameObject strengthDetailInfoObj;
    private GameObject maxStrengthLevel;
    private GameObject mStrengthToggle;
    private UIButton mBtnStength;
    private UIButton mBtnStrengthFive;
    private UIRenderEffect txEffect;
    private GameObject EffectObj;
    private UISprite strengtheffectsprite;
    private TweenPosition tweenpos;

    private UIScrollView         mIncreaseScrollView;
    private UILabel              mStrengthDescLabel;

    public float mAnmationTime = 0.5f;

    private UILabel maddBuildSucc;
    private UILabel mbuildLabel;
    /// <summary>
    /// Holds the last info reply that RefreshStrengthUI received.
    /// </summary>
    private ProtoEquipment.C0540_EquipmentStrengthenInfoRespMessage strengthData;

    /// <summary>
    /// The as-cast gives null when the item data is not EquipmentData, which OnStrengthBtnClick
    /// checks for; it still throws if currentOutfit itself is null.
    /// </summary>
    private EquipmentData outfitData
    {
        get { return currentOutfit.data as EquipmentData; }
    }

    /// <summary>
    /// effectProxy and effectProxy2 play the success effects on EffectObj and on the item icon, and
    /// effectProxy1 plays the failure effect on EffectObj; each is created on first use and
    /// replayed afterwards until OnStop clears it.
    /// </summary>
    private ParticleEffectProxy effectProxy;
    private ParticleEffectProxy effectProxy1;
    private ParticleEffectProxy effectProxy2;

    private ParticleEffectProxy effectProxy_StrengthOneBtn;
    private ParticleEffectProxy effectProxy_StrengthTenBtn;

    /// <summary>
    /// Binds fields by the assembled GameObject's name, so any name not matched here leaves its
    /// field null. The two consume panels get a CommonConsumeHelper added and initialised at this
    /// point.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "strength_root":
                mStrengthRootObj = widget.widgetGo;
                break;
            case "strength_btn":
                mBtnStength = (widget as SUIButtonWidget).button;
                break;
            case "strength_five_btn":
                mBtnStrengthFive = (widget as SUIButtonWidget).button;
                break;
            case "strength_detail_info_root":
                strengthDetailInfoObj = widget.widgetGo;
                break;
            case "max_strength_level":
                maxStrengthLevel = widget.widgetGo;
                break;
            case "strength_toggle":
                mStrengthToggle = widget.widgetGo;
                break;
            case "strength_effect":
                EffectObj = widget.widgetGo;
                break;
            case "strength_outfit_effect":
                strengthOutfitEffect = widget.widgetGo;
                break;
            case "strength_increase_container":
                strengthBasicAttContainer = widget as ContainerWidget;
                break;
            case "strength_active_container":
                strengthActiveContainer = widget as ContainerWidget;
                break;
            case "strength_outfit_frame":
                strengthOutfitFrame = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "strength_outfit_icon":
                strengthOutfitIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "strength_outfit_up_sprite":
                strengthUpSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "strength_succ_sprite":
                strengtheffectsprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "strength_outfit_name":
                strengthOutfitName = widget.widgetGo.GetComponent<UILabel>();
                break;
            // This widget feeds strengthLevel, the "+1" marker, while "strength_outfit_level2"
            // feeds strengthOutfitLevel, the item's own level label.
            case "strength_outfit_level":
                strengthLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "succ":
                succLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "addSucc":
                addSuccLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "addBuildSucc":
                maddBuildSucc = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "buildLabel":
                mbuildLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "strength_outfit_level2":
                strengthOutfitLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Consume1":
                mConsumePanel1 = widget.widgetGo;
                mConsume1 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume1.Init(false, true);
                break;
            case "Consume2":
                mConsumePanel2 = widget.widgetGo;
                mConsume2 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume2.Init(false, true);
                break;
            case "strength_increase_scroll":
                mIncreaseScrollView = widget.widgetGo.GetComponent<UIScrollView>();
                break;
            case "strength_desc_label":
                mStrengthDescLabel = (widget as SUILableWidget).lable;
                break;
        }
    }

    /// <summary>
    /// When the guide manager reports this guide step open, the strengthen button is registered
    /// with OnStrengthBtnClick as the step's callback; it is called at the end of OnOpenComplete.
    /// </summary>
    public void PlayGuideEvent()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(1005, 4))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mBtnStength.gameObject,
                                                                 OnStrengthBtnClick,
                                                                 1005,
                                                                 4);
        }
    }

    /// <summary>
    /// Runs after every strengthen result, from both ReqRequestData and StrengthFailed, and closes
    /// the guide through a module command only when that later step is open.
    /// </summary>
    public void PlayGuideEvent2()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(1005, 5))
        {
            Module.ProcessCustomCommand(XBModuleDefine.DefineOutfitProcess.Opt_CloseGuide, null);
        }
    }

    private void GuideTipsAction()
    { }

    /// <summary>
    /// Enables both buttons again so the panel does not reopen with them locked by an attempt that
    /// was cut short.
    /// </summary>
    void OnDisable()
    {
        RestStrengthBtn();
        StopAllCoroutines();
    }


    /// <summary>
    /// A null param clears the item, so RefreshStrengthOutfit later hides the whole root; any other
    /// param is read as OutfitProcessData for the item and its container.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            currentOutfit = null;
            return;
        }
        if (param != null)
        {
            OutfitProcessData strengthArgs = param as OutfitProcessData;
            currentOutfit = strengthArgs.itemData;
            currentOutfitSource = strengthArgs.containerType;
        }
    }

    /// <summary>
    /// Enables the buttons, draws the item, hides the success sprite and subscribes RefreshConsume
    /// to the token and goods change event. OnCloseComplete removes that handler, and the two must
    /// stay paired or handlers pile up across openings.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mBtnStength.isEnabled = true;
        mBtnStrengthFive.isEnabled = true;
        RefreshStrengthOutfit();
        NGUITools.SetActive(strengtheffectsprite.gameObject, false);
        if (txEffect != null)
        {
            txEffect = null;
        }
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += RefreshConsume;
       
        PlayGuideEvent();
    }


    /// <summary>
    /// Empties both row containers so stale rows do not show for the next item, and drops the event
    /// handler added in OnOpenComplete.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (transform.Find("strength_root").GetComponent<TweenPosition>())
        {
            GameObject.Destroy(tweenpos);
        }
        strengthBasicAttContainer.container.Clear();
        strengthActiveContainer.container.Clear();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= RefreshConsume;
    }

    /// <summary>
    /// Loads the row prefabs and makes sure each carries its item script before it is set as the
    /// container's template.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        var propertyItem = SteinGeneralUtils.EnsureComponent<StrengthPropertyItem>(Module.LoadGameObject("strength_property_item"));
        strengthBasicAttContainer.SetPrefab(propertyItem);

        var activeItem = SteinGeneralUtils.EnsureComponent<StrengthActiveItem>(Module.LoadGameObject("strength_active_item"));
        strengthActiveContainer.SetPrefab(activeItem);
    }

    /// <summary>
    /// Colors the success rate red below 50 and green from 50 up, so 49 shows as red "49%" and 50
    /// as green "50%". An extra rate of 0 blanks its label, and a guild build rate of 0 hides that
    /// label entirely.
    /// </summary>
    public void RefreshStrengthUI( ProtoEquipment.C0540_EquipmentStrengthenInfoRespMessage notify)
    {
        succLevel.text = ((notify.successRate < 50) ? "[ff0000]" : "[36A321]") + string.Format("{0}%", notify.successRate);

        if (notify.extraRate == 0)
            addSuccLevel.text =string.Empty ;
        else
            addSuccLevel.text = string.Format("+{0}%", notify.extraRate);

        if (notify.guildBuildRate == 0)
        {
            maddBuildSucc.gameObject.SetActive(false);
        }
        else
        {
            maddBuildSucc.gameObject.SetActive(true);
            maddBuildSucc.text = string.Format("+{0}%", notify.guildBuildRate);
            mbuildLabel.text = notify.addedContent;
        }

        NGUITools.SetActive(strengthDetailInfoObj, true);
        NGUITools.SetActive(maxStrengthLevel, false);
        strengthData = notify;
        List<StrengthPropertyItemData> upAttributeDataList = new List<StrengthPropertyItemData>();
        // One row for each attribute the reply says will change.
        foreach (ProtoCommon.AttriTypeValueItem attributeValue in notify.changeAttrItems)
        {
            StrengthPropertyItemData itemData = new StrengthPropertyItemData();
            itemData.type = "[2A3439]" + PropertyDefine.GetAttName(attributeValue.attriType) + "[-]";
            // God-weapon items read their base value through their own getter, and other items
            // through EquipmentData.GetPropertyValue.
            if (currentOutfit.data is GodWeaponEquipmentData)
            {
                itemData.value = (currentOutfit.data as GodWeaponEquipmentData).GetGodWeaponPropetyValue(attributeValue.attriType).ToString();
            }
            else
            {
                itemData.value = (currentOutfit.data as EquipmentData).GetPropertyValue(attributeValue.attriType).ToString();
            }
            // The total comes from outfitData, the EquipmentData view of the same item, for both
            // kinds.
            itemData.totalValue = outfitData.GetStrengthPropertyValue(attributeValue.attriType).ToString();
            itemData.upValue = attributeValue.attriValue.ToString();
            upAttributeDataList.Add(itemData);
        }

        strengthBasicAttContainer.SetContents(upAttributeDataList.ToArray(), -1);
        strengthBasicAttContainer.container.Reposition();

        // Both cost panels are hidden first, so a reply without a cost leaves none showing. Panel
        // 1 shows the first token's type and count, and panel 2 appears only through
        // RefreshConsume once a goods entry exists.
        mConsumePanel1.SetActive(false);
        mConsumePanel2.SetActive(false);
        if (notify.consumeItem != null)
        {
            mConsumePanel1.SetActive(true);
            mConsume1.SetTypeValue(notify.consumeItem.tokens[0].type, notify.consumeItem.tokens[0].num);
            if (notify.consumeItem.goodses == null || notify.consumeItem.goodses.Count <= 0)
            {
                // A null here makes RefreshConsume a no-op, so panel 2 stays hidden.
                mConsumeGoods = null;
            }
            else
            {
                ProtoGoodsCommon.GoodsBaseNumItem goodsInfo = notify.consumeItem.goodses[0];
                mConsumeGoods = CommonTools.GetItemCell(goodsInfo);
                RefreshConsume();
            }
        }

        // Scrolls the attribute list back to the top after its rows change.
        ResetScrollView();

        // The description text depends on whether the item is a god weapon.
        if (outfitData is GodWeaponEquipmentData)
        {
            mStrengthDescLabel.text = ManualLangCommon.GetString(1000820);
        }
        else
        {
            mStrengthDescLabel.text = ManualLangCommon.GetString(13105);
        }
    }

    private void ResetScrollView()
    {
        if (mIncreaseScrollView != null)
        {
            mIncreaseScrollView.ResetPosition();
        }
    }

    /// <summary>
    /// Called after a reply and on every token or goods change; it does nothing until a reply has
    /// set mConsumeGoods.
    /// </summary>
    public void RefreshConsume()
    {
        if (mConsumeGoods == null) { return; }

        mConsumePanel2.SetActive(true);
        mConsume2.SetItemCell(mConsumeGoods);
    }

    /// <summary>
    /// Hides the panel root when there is no item. At max level, meaning curStrengthLevel is at
    /// least maxStarLevel, the up arrow and "+1" are hidden.
    /// </summary>
    void RefreshStrengthOutfit()
    {
        if (currentOutfit == null || currentOutfit.data == null)
        {
            mStrengthRootObj.SetActive(false);
            return;
        }

        mStrengthRootObj.SetActive(true);

        CommonTools.SetQuality(strengthOutfitFrame, currentOutfit.data.qualityType);

        strengthOutfitIcon.IconID = currentOutfit.data.imageId;
        CommonTools.SetGoodsLevel(strengthOutfitLevel, currentOutfit);
        CommonTools.SetGoodsEffect(strengthOutfitEffect, currentOutfit.data.effectId);
        strengthOutfitName.text = currentOutfit.data.name;

        strengthLevel.text = "+1";

        if (outfitData.curStrengthLevel >= outfitData.maxStarLevel)
        {
            NGUITools.SetActive(strengthUpSprite.gameObject, false);
            NGUITools.SetActive(strengthLevel.gameObject,    false);
        }
        else
        {
            NGUITools.SetActive(strengthUpSprite.gameObject, true);
            NGUITools.SetActive(strengthLevel.gameObject,    true);
   
            // The arrow's x is the name's x plus the name's width plus 30, keeping the arrow's own
            // y, and the "+1" label follows at that x plus the arrow width on the name's row. A
            // name at x 10 and 120 wide puts the arrow at 160, and a 24-wide arrow puts the label
            // at 184.
            Vector3 pos = Vector3.zero;
            Transform s_nameTransform = strengthOutfitName.transform;
            Transform s_upSpriteTransform = strengthUpSprite.transform;
            pos.x = s_nameTransform.localPosition.x + strengthOutfitName.width + 30;
            pos.y = s_upSpriteTransform.localPosition.y;
            s_upSpriteTransform.localPosition = pos;
       
            pos.x += strengthUpSprite.width;
            pos.y = s_nameTransform.localPosition.y;
            strengthLevel.transform.localPosition = pos;
        }  
    }

    public void OnStrengthBtnClick()
    {
        if (outfitData == null)
        {
            return;
        }

        // Strengthening stops once the item's level reaches the player's level; the alert is shown
        // with a value of 3, since FloorToInt(3.0f) is 3.
        if (outfitData.curStrengthLevel >= RoleCharacter.GetInstance().Level)
        {
            AlertHelper.Text(ManualLangCommon.GetString(708), Mathf.FloorToInt(3.0f));
            return;
        }
        
        PlayButtonEffect("StrengthOne");
        UIFuncAudioManager.GetInstance().Play(202);

        SendStrength(1);
        // Invoke finds EnableBtn by its string name, so renaming that method breaks this call
        // without a compile error.
        Invoke("EnableBtn", 0.2f);
    }

    /// <summary>
    /// Both buttons are disabled before the request goes out. The request carries the container
    /// type as an int, the item's instance id, the attempt count, and the item's second type as the
    /// position type.
    /// </summary>
    private void SendStrength(int times)
    {
        mBtnStength.isEnabled = false;
        mBtnStrengthFive.isEnabled = false;
        ProtoEquipment.C0541_EquipmentStrengthenReqMessage protoMessage =
            new ProtoEquipment.C0541_EquipmentStrengthenReqMessage();
        protoMessage.containerType = (int) currentOutfitSource;
        protoMessage.goodsInstanceId = currentOutfit.instanceId;
        protoMessage.times = times;
        protoMessage.positionType = currentOutfit.data.secondType;
        
        Notification message = GameServerHelper.GetInstance().GetMessage(541);
        message.SetData(protoMessage);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// Same flow as the single attempt, but asks for five attempts in one request.
    /// </summary>
    public void OnStrengthFiveBtnClick()
    {
        if (outfitData.curStrengthLevel >= RoleCharacter.GetInstance().Level)
        {
             AlertHelper.Text(ManualLangCommon.GetString(708), Mathf.FloorToInt(3.0f));
            return;
        }

        PlayButtonEffect("StrengthFive");
        UIFuncAudioManager.GetInstance().Play(202);

        SendStrength(5);
        Invoke("EnableBtn", 0.2f);
    }

    /// <summary>
    /// For a god weapon this opens the god weapon module on the manager's current god weapon, not
    /// on currentOutfit; any other item opens its tips.
    /// </summary>
    public void EquipmentClick()
    {
        if(currentOutfit.data is GodWeaponEquipmentData )
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGodWeapon.MODULE_ID,
                                                    XBModuleDefine.DefineGodWeapon.UI_MAIN,
                                                    new GodWeaponData[] { GodWeaponManager.GetInstance().CurrentGodWeapon});
            return;
        }
        TipsUtils.OpenTips(TipsSource.RoleOutfitBag,currentOutfit);
    }

    /// <summary>
    /// Switches to another item: it redraws it, requests its info and enables the buttons again.
    /// </summary>
    public void RequestData(OutfitProcessData t_ProcessData)
    {
        currentOutfit = t_ProcessData.itemData;
        currentOutfitSource = t_ProcessData.containerType;   

        RefreshStrengthOutfit();
        SendRequestStrengthInfoMessage();
        RestStrengthBtn();
    }  

    /// <summary>
    /// Success path. The success effects are created on the first call and replayed on later calls,
    /// and any failure effect is stopped. The item is redrawn and its info is requested again so
    /// that the rates, rows and costs match the new level.
    /// </summary>
    public void ReqRequestData()
    {
        if (effectProxy == null)
        {
            effectProxy = new ParticleEffectProxy(EffectObj);
            effectProxy.SetAttachToPanel(true);
            effectProxy.SetScale(1);
            effectProxy.Play(23475.ToString(), true);
        }
        else
        {
            effectProxy.PlayEffAnim();
        }

        if (effectProxy2 == null)
        {
            effectProxy2 = new ParticleEffectProxy(strengthOutfitIcon.gameObject);
            effectProxy2.SetAttachToPanel(true);
            effectProxy2.SetScale(1);
            effectProxy2.Play(23336.ToString(), true);
        }
        else
        {
            effectProxy2.PlayEffAnim();
        }

        if (effectProxy1 != null)
        {
            effectProxy1.Stop();
        }
        UIFuncAudioManager.GetInstance().Play(203);
        RefreshStrengthOutfit();
        SendRequestStrengthInfoMessage();

        PlayGuideEvent2();
    }
   
    /// <summary>
    /// Failure path. The first call only creates the failure effect, while later calls replay it
    /// and also stop both success effects.
    /// </summary>
    public void PlayFailedEffect()
    {
        if (effectProxy1 == null)
        {
            effectProxy1 = new ParticleEffectProxy(EffectObj);
            effectProxy1.SetAttachToPanel(true);
            effectProxy1.SetScale(1);
            effectProxy1.Play(23476.ToString(), true);
        }
        else
        {
            effectProxy1.PlayEffAnim();

            if (effectProxy != null)
            {
                effectProxy.Stop();
            }

            if (effectProxy2 != null)
            {
                effectProxy2.Stop();
            }
        }
        UIFuncAudioManager.GetInstance().Play(204);
    }

    void EnableBtn()
    {
        mBtnStength.isEnabled = true;
        mBtnStrengthFive.isEnabled = true;
    }

    /// <summary>
    /// Asks for info on the current item, which is the message whose reply RefreshStrengthUI takes;
    /// it needs currentOutfit and its data to be set.
    /// </summary>
    void SendRequestStrengthInfoMessage()
    {
        ProtoEquipment.C0540_EquipmentStrengthenInfoReqMessage protoMesage = new ProtoEquipment.C0540_EquipmentStrengthenInfoReqMessage();
        protoMesage.containerType = (int)currentOutfitSource;
        protoMesage.goodsInstanceId = currentOutfit.instanceId;
        protoMesage.positionType = currentOutfit.data.secondType;
        Notification notify = GameServerHelper.GetInstance().GetMessage(540);
        notify.SetData(protoMesage);
        GameServerHelper.GetInstance().SendMessage(notify);
    }

    void PlayButtonEffect(string ButtonType)
    {
    }

    /// <summary>
    /// Enables both buttons; used on failure, on item switch and in OnDisable.
    /// </summary>
    void RestStrengthBtn()
    {
        mBtnStength.isEnabled = true;
        mBtnStrengthFive.isEnabled = true;
    }

    /// <summary>
    /// Plays the failure effect and sound, frees the buttons at once rather than waiting for the
    /// delayed EnableBtn, and then closes any open guide step.
    /// </summary>
    public void StrengthFailed(bool faceBlack)
    { 
        PlayFailedEffect();

        RestStrengthBtn();

        PlayGuideEvent2();
    }

    /// <summary>
    /// Only stores the item and container, so callers must redraw the panel and request info
    /// themselves.
    /// </summary>
    public void SetCurrentOutfit(GoodsContainerType t_currentOutfitSource,ItemCell t_currentOutfit)
    {
        currentOutfitSource = t_currentOutfitSource;
        currentOutfit = t_currentOutfit;
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }


    /// <summary>
    /// The module id and UI id pair shown as this panel's background.
    /// </summary>
    public override int[] BackBgUI
    {
        get
        {
            return new int[] {
                XBModuleDefine.DefineOutfitProcess.MODULE_ID,
                XBModuleDefine.DefineOutfitProcess.UI_MAIN };
        }
    }

    public override void OnOpenBegin()
    { }


    private static Dictionary<string, int> UIActions;

    /// <summary>
    /// Each proxy is terminated and set to null, so the next success or failure creates a fresh
    /// one.
    /// </summary>
    public override void OnStop(object param = null)
    { 
        if (effectProxy != null)
        {
            effectProxy.Terminate();
            effectProxy = null;
        }

        if (effectProxy1 != null)
        {
            effectProxy1.Terminate();
            effectProxy1 = null;
        }

        if (effectProxy2 != null)
        {
            effectProxy2.Terminate();
            effectProxy2 = null;
        }

        if (effectProxy_StrengthOneBtn != null)
        {
            effectProxy_StrengthOneBtn.Terminate();
            effectProxy_StrengthOneBtn = null;
        }

        if (effectProxy_StrengthTenBtn != null)
        {
            effectProxy_StrengthTenBtn.Terminate();
            effectProxy_StrengthTenBtn = null;
        }
    }


    /// <summary>
    /// Set from the first goods entry of the last info reply, or null when that reply had no goods.
    /// </summary>
    private ItemCell mConsumeGoods;

    /// <summary>
    /// Opens the tips view for the goods consumed by strengthening, as set by the last info reply.
    /// </summary>
    public void OnClickConsume()
    {
        TipsUtils.OpenTips(TipsSource.NPCShop, mConsumeGoods);
    }
}
