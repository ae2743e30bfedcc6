/*
 * One building row in the guild building list, filled from a ProtoGuild.GuildBuildItem.
 * SetContentImpl writes the name, the level and the current→next value text. SetConut writes the
 * prerequisite buildings, looked up in UnionInfoManager.builditems, and colours the cost against
 * the guild funds. The upgrade button is greyed out and its collider turned off when IsBuild is
 * false for mPositonID. OnUpgradeClick sends request 1766 with the buildId, and UpdateRewardState
 * refills the row and plays a light effect on the matching building.
 */
using System;
using UnityEngine;

public class UnionConstructionTemplate : ASUIItemBase
{

    private UILabel m_Name;

    private UILabel m_content;

    private UILabel m_content1;

    private UILabel m_Num;

    private UISprite m_Icon;

    private GameObject m_upgradeBtn;

    private GameObject m_MaxLevel;

    private UILabel m_level;

    private ParticleEffectProxy mLightEffect;

    private ProtoGuild.GuildBuildItem panelItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                m_Name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "current":
                m_content = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "content1":
                m_content1 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Num":
                m_Num = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Icon":
                m_Icon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "level":
                m_level = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "upgradeBtn":
                m_upgradeBtn = widget.widgetGo;
                break;
            case "MaxLevel":
                m_MaxLevel = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }
        panelItem = content as ProtoGuild.GuildBuildItem;
        m_Name.text = panelItem.buildName;
        m_level.text = string.Format(ManualLangCommon.GetString(24401), panelItem.curlv);
        // There are three text forms. Example: content "X", curValue "10", nextValue "20" and
        // curlv 3 give "[7f7c8f]X  [3b9236]10→[C32E00]20  (" plus format 24401 applied to "4",
        // then ")". A nextValue without a curValue falls through to the content-only form.
        if (!panelItem.curValue.Equals(string.Empty) && !panelItem.nextValue.Equals(string.Empty))
        {
            m_content.text = "[7f7c8f]" + panelItem.content + "  [3b9236]" + panelItem.curValue + "→[C32E00]" + panelItem.nextValue + "  (" + string.Format(ManualLangCommon.GetString(24401), ((panelItem.curlv + 1).ToString())) + ")";
        }
        else if (!panelItem.curValue.Equals(string.Empty))
        {
            m_content.text = "[7f7c8f]" + panelItem.content + "  [3b9236]" + panelItem.curValue;
        }
        else
        {
            m_content.text = "[7f7c8f]" + panelItem.content;
        }
        SetConut();
        // When sIsSea is set, the icon sprite is cleared. Otherwise iconid becomes the sprite name
        // and the sprite is resized to it.
        if (SDKConnecterRoot.sIsSea)
        {
            m_Icon.spriteName = string.Empty;
        }
        else
        {
            m_Icon.spriteName = panelItem.iconid.ToString();
            m_Icon.MakePixelPerfect();
        }

        // The grey state and the collider come from the same IsBuild check. When it is false, the
        // button looks greyed and clicks do not reach it.
        ColorUtils.GraySprite(m_upgradeBtn.transform.Find("Background").GetComponent<UISprite>(),
            !UnionInfoManager.GetInstance().IsBuild(UnionInfoManager.GetInstance().mPositonID));
        m_upgradeBtn.GetComponent<Collider>().enabled = UnionInfoManager.GetInstance().IsBuild(UnionInfoManager.GetInstance().mPositonID);
    }

    private void SetEffer()
    {
        if (mLightEffect == null)
        {
            // The proxy is created on first use and reused on later calls.
            mLightEffect = new ParticleEffectProxy(gameObject);
        }
        mLightEffect.SetAttachToPanel(true);
        mLightEffect.SetScale(1);
        // Plays the effect identified by 26262, passed as a string.
        mLightEffect.Play(26262.ToString());
    }

    public void OnUpgradeClick()
    {
        ProtoGuild.C1766_GuildBuildUpReqMessage msg = new ProtoGuild.C1766_GuildBuildUpReqMessage();
        msg.buildId = panelItem.buildId;

        Albenor.Commons.Network.Notification GameServerRequest = GameServerHelper.GetInstance().GetMessage(1766);
        GameServerRequest.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(GameServerRequest);
    }

    public void SetConut()
    {
        // Branches on the number of conditions: several, exactly one, or none.
        if (panelItem.condItems.Count > 1)
        {
            string color = "[3b9236]";
            string content = "";
            // The building names are joined with string 1001105 between them but not after the
            // last. For buildings A, B and C this gives A, separator, B, separator, C.
            for (int i = 0; i < panelItem.condItems.Count; i++)
            {
                // builditems is indexed by each condition's buildId, so every referenced building
                // must already be present in UnionInfoManager.
                if (i < panelItem.condItems.Count - 1)
                    content += UnionInfoManager.GetInstance().builditems[panelItem.condItems[i].buildId].buildName + ManualLangCommon.GetString(1001105);
                else
                    content += UnionInfoManager.GetInstance().builditems[panelItem.condItems[i].buildId].buildName;
            }

            // The colour stays "[3b9236]" unless some condition's building has a curlv below its
            // required level. The first such miss switches it to "[C32E00]" and ends the loop.
            for (int j = 0; j < panelItem.condItems.Count; j++)
            {
                if (UnionInfoManager.GetInstance().builditems[panelItem.condItems[j].buildId].curlv < panelItem.condItems[j].level)
                {
                    color = "[C32E00]";
                    break;
                }                    
            }

            
           // The level shown is the one from condItems[0].
           m_content1.text = color +  content +"  " + string.Format(ManualLangCommon.GetString(24401), panelItem.condItems[0].level.ToString());
        }
        else if (panelItem.condItems.Count == 1)
        {
            // With one condition, the colour tag goes inside the format argument, so only the
            // level is coloured. The building name stays "[7f7c8f]".
            if (UnionInfoManager.GetInstance().builditems[panelItem.condItems[0].buildId].curlv >= panelItem.condItems[0].level)
            {
                string str = string.Format(ManualLangCommon.GetString(24401), "[3b9236]" + panelItem.condItems[0].level.ToString());
                m_content1.text = "[7f7c8f]" + UnionInfoManager.GetInstance().builditems[panelItem.condItems[0].buildId].buildName + "  " + str;
            }
            else
            {
                string str = string.Format(ManualLangCommon.GetString(24401), "[C32E00]" + panelItem.condItems[0].level.ToString());
                m_content1.text = "[7f7c8f]" + UnionInfoManager.GetInstance().builditems[panelItem.condItems[0].buildId].buildName + "  " + str;
            }
        }
        else
        {
            // With no conditions, the max-level marker is shown and the cost, the condition text
            // and the upgrade button are hidden. The other branches do not make them visible
            // again.
            m_MaxLevel.SetActive(true);
            m_Num.gameObject.SetActive(false);
            m_content1.gameObject.SetActive(false);
            m_upgradeBtn.SetActive(false);
        }
        // The comparison is strict: a cost of 100 against funds of 100 gives "[C32E00]100", while
        // funds of 101 give "[3b9236]100".
        m_Num.text = panelItem.consumeFunds < UnionInfoManager.GetInstance().mGuildFunds ? "[3b9236]" + panelItem.consumeFunds.ToString() : "[C32E00]" + panelItem.consumeFunds.ToString();
    }

    public void UpdateRewardState(int key, ProtoGuild.GuildBuildItem panelData)
    {
        SetContentImpl(panelData);

        // After the refill, panelItem is panelData, so key is compared with the new buildId. Only
        // the matching row plays the effect.
        if (key == panelItem.buildId)
        {
            SetEffer();
        }

    }

}
