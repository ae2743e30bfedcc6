/*
 * Runs the elixir upgrade window. OnStart takes an ElixirUpgradeItem and reads the elixir's name,
 * level, detail, icon and quality from SoulManager.exlidic by its elixirId. It then chooses
 * between a progress view, with cost and next-level values, and a max-level view. Attribute rows
 * go into a container whose prefab, set at assembly, renders each SoulAttrInfo through
 * SoulAttriItem. The level-up button sends request 2955 carrying only the elixir id, and
 * ShowUpgradeBarEffect plays a particle effect on the progress bar.
 */
using System.Collections.Generic;
using UnityEngine;

public class SoulInternalUpUI : ASteinUIBase
{
    private GameObject m_Close;
    private UILabel m_name;
    private UILabel m_ActLaber;
    private UILabel m_type;
    private UILabel m_money;
    private UILabel m_Lever;
    private UILabel m_expValue;
    private GameObject m_LevelUpBtn;
    private UISlider m_expBar;
    private UIIcon m_Icon;
    private UILabel m_effectLaber;
    private UISprite m_quality;
    private UISprite m_moneyicon;
    private ContainerWidget mAttriContain;
    /// <summary>
    /// Message from the last OnStart; UpOnClik reads its elixirId, so the button only works after
    /// the window has started.
    /// </summary>
    private ProtoShapeShifting.ElixirUpgradeItem pmsg;
    private GameObject mnomax;
    private GameObject maxlabar;
    private ParticleEffectProxy mBarEffect;

    public override void OnOpenBegin()
    {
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
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        if (widget.widgetGo == null)
        {
            return;
        }
        switch (widget.widgetGo.name)
        {
            case "nomax":
                mnomax = widget.widgetGo;
                break;
            case "MaxLabel":
                maxlabar = widget.widgetGo;
                break;
            case "Close":
                m_Close = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) => SelfClose();
                break;
            case "LevelUpBtn":
                m_LevelUpBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = UpOnClik;
                break;
            case "name":
                m_name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "expBar":
                m_expBar = widget.widgetGo.GetComponent<UISlider>();
                break;
            case "expValue":
                m_expValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "montype":
                m_type = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "money":
                m_money = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Lever":
                m_Lever = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "effectLaber":
                m_effectLaber = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Icon":
                m_Icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "quality":
                m_quality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "moneyicon":
                m_moneyicon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "ActLaber":
                m_ActLaber = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "AttriGrid":
                mAttriContain = widget as ContainerWidget;
                // The template object is loaded from the module and given a SoulAttriItem if it
                // lacks one, so every row the container builds is rendered by that class.
                var internItem = SteinGeneralUtils.EnsureComponent<SoulAttriItem>(this.Module.LoadGameObject("AttrElixirTemplate"));
                mAttriContain.SetPrefab(internItem);
                break;
        }
    }

    public void UpOnClik(GameObject go)
    {
        // The request object and the transport message are separate: the message is fetched by the
        // same id 2955, and the request is set as its data before sending.
        var msg = new ProtoShapeShifting.C2955_ShapeShiftingElixirUpgradeReqMessage();
        var data = GameServerHelper.GetInstance().GetMessage(2955);
        msg.elixirId = pmsg.elixirId;
        data.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(data);
    }

    public override void OnStart(object param = null)
    {
        pmsg = param as ProtoShapeShifting.ElixirUpgradeItem;
        // An elixirId that is not in exlidic leaves every widget as it was, with no fallback text.
        if (SoulManager.GetInstance().exlidic.ContainsKey(pmsg.elixirId))
        {
            m_name.text = CommonTools.GetColorByQuality(SoulManager.GetInstance().exlidic[pmsg.elixirId].quality) + SoulManager.GetInstance().exlidic[pmsg.elixirId].elixirName;
            m_type.text = CommonTools.GetTokenTypeSmallName(pmsg.tokenITem.type);
            m_Lever.text = string.Format(ManualLangCommon.GetString(1000661), SoulManager.GetInstance().exlidic[pmsg.elixirId].level);
            m_ActLaber.text = "[524E66]" + SoulManager.GetInstance().exlidic[pmsg.elixirId].detail;
            m_Icon.IconID = SoulManager.GetInstance().exlidic[pmsg.elixirId].iconId;
            CommonTools.SetQuality(m_quality, SoulManager.GetInstance().exlidic[pmsg.elixirId].quality);
            var _str = string.Empty;
            // Effect strings are joined without separators, so any line breaks must already be in
            // the strings.
            for (int i = 0; i < pmsg.effectList.Count; i++)
            {
                _str += pmsg.effectList[i];
            }
            m_effectLaber.text = _str;
            // A level below maxLevel shows the progress group and hides the max label; at or above
            // maxLevel it is the other way round.
            if (SoulManager.GetInstance().exlidic[pmsg.elixirId].level < SoulManager.GetInstance().exlidic[pmsg.elixirId].maxLevel)
            {
                mnomax.SetActive(true);
                maxlabar.SetActive(false);
                m_moneyicon.spriteName = CommonTools.GetTokenTypeSmallIcon(40);
                // The bar value is the progress fraction: progress 30 with progressMax 120 gives
                // 0.25 and the label 30/120.
                m_expBar.value = pmsg.progress * 1f / pmsg.progressMax * 1f;
                m_expValue.text = pmsg.progress + "/" + pmsg.progressMax;
                m_money.text = pmsg.tokenITem.num.ToString();
                var listInfo = new List<SoulAttrInfo>();
                for (int i = 0; i < pmsg.attrItem.Count; i++)
                {
                    var info = new SoulAttrInfo();
                    info.type = pmsg.attrItem[i].attriType;
                    info.value = pmsg.attrItem[i].attriValue;
                    // Reads nextAttrItem at the same index, so it must have at least as many
                    // entries as attrItem; the next value is shown as text beside the current one.
                    info.add = pmsg.nextAttrItem[i].attriValue.ToString();
                    listInfo.Add(info);
                }
                mAttriContain.SetContents(listInfo.ToArray(), -1);
            }
            else
            {
                mnomax.SetActive(false);
                maxlabar.SetActive(true);
                var listInfo = new List<SoulAttrInfo>();
                for (int i = 0; i < pmsg.attrItem.Count; i++)
                {
                    var info = new SoulAttrInfo();
                    info.type = pmsg.attrItem[i].attriType;
                    info.value = pmsg.attrItem[i].attriValue;
                    // At max level the add text is empty, so SoulAttriItem shows a blank next
                    // value.
                    info.add = string.Empty;
                    listInfo.Add(info);
                }
                mAttriContain.SetContents(listInfo.ToArray(), -1);
            }
        }
    }
    public void ShowUpgradeBarEffect()
    {
        if (mBarEffect == null)
        {
            // The proxy is created once, on first use, and reused for later plays on the same bar.
            mBarEffect = new ParticleEffectProxy(m_expBar.gameObject);
        }
        mBarEffect.SetAttachToPanel(true);
        mBarEffect.SetScale(1f);
        mBarEffect.Play(23347.ToString(), false);
    }
}
