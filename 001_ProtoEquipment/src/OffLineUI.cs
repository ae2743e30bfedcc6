/*
 * Offline-experience panel. OnStart takes the panel data that AwardModule stored, OnOpenBegin
 * fills the labels and icons from it, and the two buttons send a normal or double claim unless the
 * offline time is already zero. When the claim reply comes back, RefreshGet zeroes the local time
 * and experience display, so any further click is refused.
 */
using System;
using System.Text;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ProtoOffline;
using Albenor.Commons.Network;

public class OffLineUI : ASteinUIBase
{
    private UILabel offLineTimeLabel;
    private UILabel numLabel;
    private UISprite qualitySprite;
    private UIIcon iconSprite;


    private UILabel mDoublePrice;
    private UISprite mDoubleIcon;

    GameObject effectRoot;
    private C0980_OfflineExpPanelRespMessage mData;
    public override string DefaultLayer
    {
        get
        {
            return XBModuleDefine.LAYER_MAIN;
        }
    }

    public override string Displayer
    {
        get
        {
            return XBModuleDefine.DISPLAYER_MAIN;
        }
    }

    public override void OnStart(object param = null)
    {
        // Reads the module property rather than param, so the OPEN_UI_OFFLINR case must set it
        // before opening.
        mData = (Module as AwardModule).OffLineServerData;

    }

    void Start()
    {
        StartCoroutine(YieldCreateEffect());
    }

    public override int[] BackBgUI { get { return new int[] { 44, XBModuleDefine.DefineAward.UI_Award }; } }
    public override void OnOpenBegin()
    {
        Init();
    }

    public override void OnOpenComplete()
    {

        base.OnOpenComplete();

           // Asks this panel's displayer to switch from the main award window to this panel.
           SteinGUIManager.GetInstance().GetDisplayer(this).SwitchUI(this,Module.GetOpennedUi(XBModuleDefine.DefineAward.UI_Award));
    }


    IEnumerator YieldCreateEffect()
    {
        yield return new WaitForEndOfFrame();
        ParticleEffectProxy proxy = new ParticleEffectProxy(effectRoot);
        proxy.SetScale(1f);
        proxy.SetAttachToPanel(true);
        proxy.Play(23463.ToString(), false);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "offLineTimeLabel":
                offLineTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "reward":
                // The reward child must hold numLabel, qualitySprite and iconSprite children; Find
                // returns null for a missing one, and the GetComponent call then throws.
                numLabel = widget.widgetGo.transform.Find("numLabel").GetComponent<UILabel>();
                qualitySprite = widget.widgetGo.transform.Find("qualitySprite").GetComponent<UISprite>();
                iconSprite = widget.widgetGo.transform.Find("iconSprite").GetComponent<UIIcon>();
                break;

            case "doublePrice":
                mDoublePrice = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "doubleIcon":
                mDoubleIcon = widget.widgetGo.GetComponent<UISprite>();
                break;

            case "EffectRoot":
                effectRoot = widget.widgetGo;
                break;
        }
    }

    /// <summary>
    /// Needs mData set and every widget bound. The time shows as a localized prefix, a colon and
    /// offlineTime formatted by ConvertToHMS3, and the double-claim price shows tokenValue with the
    /// icon for tokenType.
    /// </summary>
    public void Init()
    {
        numLabel.text = mData.totalExp.ToString();
        qualitySprite.SetQuality(CommonTools.GetTokenTypeQuality(TokenTypeEnum.Exp));
        iconSprite.mMakePerfect = true;
        iconSprite.IconID = CommonTools.GetTokenTypeIcon(TokenTypeEnum.Exp);
        offLineTimeLabel.text = string.Format("{0}:{1}", ManualLangCommon.GetString(44732), CommonTools.ConvertToHMS3(mData.offlineTime));
        mDoublePrice.text = mData.tokenValue.ToString();
        CommonTools.SetTokenTypeSmallIcon(mDoubleIcon, mData.tokenType);

    }

    /// <summary>
    /// Called through the GetOffLineExpCallBack command; zeroing offlineTime makes both buttons
    /// show the alert from then on, while the double price label keeps its value.
    /// </summary>
    public void RefreshGet()
    {
        mData.offlineTime = 0;
        numLabel.text = "0";
        offLineTimeLabel.text = string.Format("{0}:{1}", ManualLangCommon.GetString(44732), CommonTools.ConvertToHMS3(0));
   
    }
    public void Get_Btn_Click()
    {

        // Zero or negative time means nothing to claim: the alert shows for 3 seconds and no
        // request is sent.
        if (mData.offlineTime <= 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(44739), 3f);
            return;
        }
        AwardDataManager.GetInstance().OffLineGetExp(AwardDataManager.EnumOffLineExpGet.Common);


    }

    public void DoubleGet_Btn_Click()
    {

        // Same guard as the normal claim; Double goes out as type 1.
        if (mData.offlineTime <=  0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(44739), 3f);
            return;
        }
        AwardDataManager.GetInstance().OffLineGetExp(AwardDataManager.EnumOffLineExpGet.Double);

    }

    public override void OnStop(object param = null)
    {

    }

   
}
