/*
 * Shows the betting panel for one guild in the guild war. OnStart keeps the gamble panel response,
 * and OnOpenComplete fills in the guild's name, camp, icon, level, member count, battle score and
 * bet count. The bet items decide which of two layouts appears: cost and reward for both bet
 * options while no bet is placed, or the reward of the placed bet with its option marked. Reward
 * lists use containers given a shared UnionBetRewardItem prefab during widget assembly. The two
 * bet buttons send a gamble request for the same guild, with type 1 or type 2.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Albenor.Commons;
using Albenor.Commons.Network;
using ProtoGuildWar;


public class UnionFightBetUI : ASteinUIBase 
{
    GameObject m_pClose;
    GameObject m_pNotBeted;
    GameObject m_pBeted;
    GameObject m_pBet4;
    GameObject m_pBet1;

    UISprite m_pIcon;
    UILabel m_pName;
    UISprite m_pCamp;
    UILabel m_pLevel;
    
    UILabel m_pNum;
    UILabel m_pFightScore;
    UILabel m_pBetCount;
    

    ContainerWidget m_pReward4Container;
    ContainerWidget m_pReward1Container;
    ContainerWidget m_pRewardContainer;

    UILabel m_pCost4;
    UILabel m_pCost1;

    GameObject m_pBet4Yet;
    GameObject m_pBet1Yet;

    /// <summary>
    /// The response from OnStart. OnOpenComplete and both bet requests read it.
    /// </summary>
    ProtoGuildWar.C0781_GuildWarGamblePanelRespMessage m_pMsg;

    #region 系统实现

    public override void			OnStart(object param = null)
    {
        // A null param leaves m_pMsg unset and only shows an alert for 3 seconds.
        if (param != null)
        {
            m_pMsg = param as C0781_GuildWarGamblePanelRespMessage;
        }
        else
        {
            AlertHelper.Text("Union Bet Data is Null!!",3.0f);
        }
    }
    public override void			OnOpenBegin()
    {

    }
    public override void			OnOpenComplete()
    {
        base.OnOpenComplete();
        // Requires m_pMsg from OnStart, since its fields are read directly.
        m_pName.text = m_pMsg.guildName;
        m_pCamp.spriteName = CommonTools.GetCampIcon(m_pMsg.campId); 
        m_pIcon.spriteName = m_pMsg.iconId;
        m_pLevel.text = ManualLangCommon.GetString(65006) + m_pMsg.guildLevel.ToString();
        m_pNum.text = ManualLangCommon.GetString(65007) + m_pMsg.curNum.ToString() + "/" + m_pMsg.maxNum.ToString();
        m_pFightScore.text = ManualLangCommon.GetString(37102) + m_pMsg.battleScore.ToString();
        m_pBetCount.text = string.Format(ManualLangCommon.GetString(65005), m_pMsg.gambleNum.ToString());

        GambleItem pHasBet = null;
      
        // The scan stops at the first item with a bet placed. Items before it fill the unbet
        // layout: type 1 fills the Cost4 and Reward4 widgets, and type 2 fills Cost1 and Reward1.
        // Items after it are not read, since the unbet layout is hidden in that case.
        for (int i = 0;i < m_pMsg.gambleItems.Count;++i)
        {
            if (m_pMsg.gambleItems[i].hasGamble)
            {
                pHasBet = m_pMsg.gambleItems[i];
                break;
            }
            else 
            {
                if (m_pMsg.gambleItems[i].type == 1)
                {
                    m_pCost4.text =  m_pMsg.gambleItems[i].money.ToString() ;

                    List<ItemCell> items = CommonTools.GetItemCell(m_pMsg.gambleItems[i].gambleItem,true);

                    // GetItemCell may return null, and in that case the reward container keeps its
                    // current contents.
                    if (items != null)
                    {
                        m_pReward4Container.SetContents(items.ToArray());
                    }
                }
                else if (m_pMsg.gambleItems[i].type == 2)
                {
                    m_pCost1.text =  m_pMsg.gambleItems[i].money.ToString() ;
                
                    List<ItemCell> items = CommonTools.GetItemCell(m_pMsg.gambleItems[i].gambleItem,true);

                    if (items != null)
                    {
                        m_pReward1Container.SetContents(items.ToArray());
                    }
                }
            }
        }

        // A placed bet switches to the bet layout, shows that bet's reward, and marks Label4 for
        // type 1 or Label1 for type 2.
        if (pHasBet != null)
        {
            m_pBeted.SetActive(true);
            m_pNotBeted.SetActive(false);
            
            List<ItemCell> items = CommonTools.GetItemCell(pHasBet.gambleItem,true);

            if (items != null)
            {
                m_pRewardContainer.SetContents(items.ToArray());
            }
            
            m_pBet4Yet.SetActive(pHasBet.type == 1);
            m_pBet1Yet.SetActive(pHasBet.type == 2);
        }
        else
        {
            m_pBeted.SetActive(false);
            m_pNotBeted.SetActive(true);
        }


    }


    

    public override void			OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched first by their declared type, then by name, so a container and a
        // widget with the same name do not collide.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.Container:
                switch (widget.widgetGo.name)
                {
                    case "Reward4":
                        m_pReward4Container = widget as ContainerWidget;
                        // Each reward container loads its own UnionBetRewardItem object and makes
                        // sure it carries a SimpleGoodsItem before using it as the prefab.
                        SimpleGoodsItem pReward4= SteinGeneralUtils.EnsureComponent<SimpleGoodsItem>(this.Module.LoadGameObject("UnionBetRewardItem"));
                        m_pReward4Container.SetPrefab(pReward4);

                        break;
                    case "Reward1":
                        m_pReward1Container = widget as ContainerWidget;
                        SimpleGoodsItem pReward1= SteinGeneralUtils.EnsureComponent<SimpleGoodsItem>(this.Module.LoadGameObject("UnionBetRewardItem"));
                        m_pReward1Container.SetPrefab(pReward1);
                        break;
                    case "Reward":
                        m_pRewardContainer = widget as ContainerWidget;
                        SimpleGoodsItem pReward= SteinGeneralUtils.EnsureComponent<SimpleGoodsItem>(this.Module.LoadGameObject("UnionBetRewardItem"));
                        m_pRewardContainer.SetPrefab(pReward);
                        break;
                }
                break;
            case SteinUIWidgetType.Widget:  
                switch (widget.widgetGo.name)
                {
                    case "CloseButton":
                        m_pClose = widget.widgetGo;
                        UIEventListener.Get(m_pClose).onClick = OnCloseClick;
                        break;
                    case "Bet":
                        m_pNotBeted = widget.widgetGo;
                        break;
                    case "Beted":
                        m_pBeted = widget.widgetGo;
                        break;
                    case "Bet4":
                        m_pBet4 = widget.widgetGo;
                        UIEventListener.Get(m_pBet4).onClick = OnBet4;
                        break;
                    case "Bet1":
                        m_pBet1 = widget.widgetGo;
                        UIEventListener.Get(m_pBet1).onClick = OnBet1;
                        break;
                    case "Icon":
                        m_pIcon = widget.widgetGo.GetComponent<UISprite>();
                        break;
                    case "Name":
                        m_pName = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Camp":
                        m_pCamp = widget.widgetGo.GetComponent<UISprite>();
                        break;
                    case "Lvl":
                        m_pLevel = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Number":
                        m_pNum = widget.widgetGo.GetComponent<UILabel>();
                       break;
                    case "Fight":
                        m_pFightScore = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "BetCount":
                        m_pBetCount = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Cost4":
                        m_pCost4 = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Cost1":
                        m_pCost1 = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Label4":
                        m_pBet4Yet = widget.widgetGo;
                        break;
                    case "Label1":
                        m_pBet1Yet = widget.widgetGo;
                        break;
                }
                break;
        }
    }
    protected override void			ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }
    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }
    public override void			OnStop(object param = null)
    {
    }
    #endregion

    public void OnCloseClick(GameObject pObj)
    {
        SelfClose();
    }

    /// <summary>
    /// The Bet4 button sends gamble type 1 for this panel's guild, which matches the type-1 item
    /// shown under Cost4 and Reward4.
    /// </summary>
    private void OnBet4(GameObject pObj)
    {
        C0782_GuildWarGambleReqMessage pMsg = new C0782_GuildWarGambleReqMessage();
        Notification pNotify = GameServerHelper.GetInstance().GetMessage(782);
        pMsg.guildId = m_pMsg.guildId;
        pMsg.type = 1;
        pNotify.SetData<C0782_GuildWarGambleReqMessage>(pMsg);
        GameServerHelper.GetInstance().SendMessage(pNotify);
    }

    /// <summary>
    /// The Bet1 button sends gamble type 2 for the same guild, which matches the type-2 item shown
    /// under Cost1 and Reward1.
    /// </summary>
    private void OnBet1(GameObject pObj)
    {
        C0782_GuildWarGambleReqMessage pMsg = new C0782_GuildWarGambleReqMessage();
        Notification pNotify = GameServerHelper.GetInstance().GetMessage(782);
        pMsg.guildId = m_pMsg.guildId;
        pMsg.type = 2;
        pNotify.SetData<C0782_GuildWarGambleReqMessage>(pMsg);
        GameServerHelper.GetInstance().SendMessage(pNotify);
    }
}
