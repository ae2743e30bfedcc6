/*
 * Runs a tabbed main panel whose tab buttons open sub-UIs of the same module. It also shows a
 * level and an exp bar, and has buttons that send server requests. OnPostWidgetAssemble binds
 * widgets of type BUTTON by name. OnStart reads a C1234_MarryBaseInfoRespMessage into m_pPanelMsg
 * and sets the toggles, labels and bar. OnOpenComplete then opens the sub-UI chosen by the
 * message's type. RefreshFucked takes a C1236 response, updates m_pPanelMsg and MarriageManager's
 * Pmsg, and animates the bar with a count-down timer whose ticks are handled by
 * HandleHeartRaiseInterval.
 */
using ProtoMarry;
using Albenor.Commons.Network;
using System.Collections;
using UnityEngine;

public class MarriageMainUI : ASteinUIBase
{
    public override void OnStart(object param = null)
    {
        // If param is null or of any other type, OnStart returns early and leaves the toggles,
        // labels and bar untouched.
        m_pPanelMsg = param as C1234_MarryBaseInfoRespMessage;
        if (m_pPanelMsg == null)
            return;
        //如果戒指功能已开启 判断戒指是否有数据
        m_pRingBtn.GetComponent<UIToggle>().enabled = false;
        // The Ring and Homeland toggles both start disabled and are enabled again only when their
        // conditions hold, so a second OnStart cannot leave one enabled from earlier data.
        m_Homeland.GetComponent<UIToggle>().enabled = false;
        // The Ring toggle is enabled when equipment cell 10 exists and has data, which is the same
        // check OnRingClick makes.
        EquipmentCell pCell = RoleCharacter.GetInstance().RolePlayer.equipmentmanager.GetCell(10);
        if (pCell != null && pCell.data != null)
        {
            m_pRingBtn.GetComponent<UIToggle>().enabled = true;
        }
        // A level of 20 or more enables the Homeland toggle, and OnHomeClick uses the same
        // threshold to choose its alert.
        if (m_pPanelMsg.level >= 20)
        {
            m_Homeland.GetComponent<UIToggle>().enabled = true;
        }
        
        if (m_pPanelMsg.canSubscribe)
        {
            m_FeastLabel.gameObject.SetActive(true);
        }
        else
        {
            m_FeastLabel.gameObject.SetActive(false);
        }

        // type 0 checks the Basic toggle, and any other value checks Ring. The Child and Homeland
        // toggles are cleared in both cases.
        if (m_pPanelMsg.type == 0)
        {
            m_pBasicBtn.GetComponent<UIToggle>().Set(true);
            m_pRingBtn.GetComponent<UIToggle>().Set(false);
            m_pChildBtn.GetComponent<UIToggle>().Set(false);
            m_Homeland.GetComponent<UIToggle>().Set(false);
        }
        else
        {
            m_pBasicBtn.GetComponent<UIToggle>().Set(false);
            m_pRingBtn.GetComponent<UIToggle>().Set(true);
            m_pChildBtn.GetComponent<UIToggle>().Set(false);
            m_Homeland.GetComponent<UIToggle>().Set(false);
        }

        //检测现在镇宅神兽功能是否开启
        FunctionDataManager.GetInstance().SetObjectActiveByFunState(m_pChildBtn, FunctionDataManager.BABY);

        m_pImmortalValue.text = string.Format(ManualLangCommon.GetString(24401),m_pPanelMsg.level.ToString());
        m_pExpBarValue.text = m_pPanelMsg.curLoveExp + "/" + m_pPanelMsg.maxLoveExp;
        // The bar fraction is curLoveExp / maxLoveExp computed in floats, so 30/120 gives 0.25.
        m_pExpBar.value = (float)m_pPanelMsg.curLoveExp / (float)m_pPanelMsg.maxLoveExp;



        NGUITools.SetActive(m_pImmortalBtn, m_pPanelMsg.ltCan);
        // Both rates start out equal, which RefreshFucked reads as meaning that no bar animation
        // is in progress.
        m_nPreHeartRate = m_nCurHeartRate = (float)m_pPanelMsg.curLoveExp / (float)m_pPanelMsg.maxLoveExp;

        SetRedPoint();
    }

    /// <summary>
    /// Shows the consume panel only when Pmsg.liteItem is set, using the first cell that
    /// GetItemCell returns. It then writes the count label from Pmsg's current and maximum counts.
    /// </summary>
    void SetRedPoint()
    {

        m_consumePanel1.SetActive(false);
        if (MarriageManager.GetInst().Pmsg.liteItem != null)
        {
            m_consumePanel1.SetActive(true);
            var pItemCell = CommonTools.GetItemCell(MarriageManager.GetInst().Pmsg.liteItem)[0];

            m_consume1.SetItemCell(pItemCell);
        }
        m_pMakeLoveBtnLabel.text = string.Format(ManualLangCommon.GetString(63011),MarriageManager.GetInst().Pmsg.curFuckTimes, MarriageManager.GetInst().Pmsg.maxFuckTimes);
    }

    /// <summary>
    /// 处理游历
    /// </summary>
    /// <param name="pObj"></param>
    private void OnWanderClick(GameObject pObj)
    {
        ProtoChild.C1927_ChildTravelPanelReqMessage pMsg = new ProtoChild.C1927_ChildTravelPanelReqMessage();
        Notification pMessage = GameServerHelper.GetInstance().GetMessage(1927);
        // Uses the id of the first child item, so childItems must hold at least one entry.
        pMsg.id = BabyManager.GetInst().Datalist.childItems[0].id;
        pMessage.SetData(pMsg);
        GameServerHelper.GetInstance().SendMessage(pMessage);
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.Left;
        }
    }

    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    /// <summary>
    /// UI完成打开
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        m_pCurrencyHelper.Init();
        // The DefineLeadingRole main UI is closed, if it is open, before the sub-UI opens.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_MAIN);
        }
        // Opens the sub-UI for the type received in OnStart, so OnStart must already have stored a
        // message.
        OpenUIByType(m_pPanelMsg.type, m_pPanelMsg);
    }

    /// <summary>
    /// 根据类型打开不同UI
    /// </summary>
    /// <param name="type"></param>
    public void OpenUIByType(int type, object pObj = null)
    {
        // Type 0 opens UI 1 and type 1 opens UI 2 of this module, each receiving pObj. Type 2 and
        // any other value open nothing.
        switch (type)
        {
            case 0:
                {
                    //开启基本UI
                    this.Module.OpenUI(1, pObj);
                    break;
                }
            case 1:
                {
                    //开启戒指UI
                    this.Module.OpenUI(2, pObj);
                    break;
                }
            case 2:
                {
                    break;
                }
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Only widgets of type BUTTON reach the name switch. Each name below, including the label
        // and bar names, is bound only if its widget has that type.
        switch (widget.Type)
        {
            case SteinUIWidgetType.BUTTON:
                switch (widget.widgetGo.name)
                {
                    case "Basic":
                        {
                            m_pBasicBtn = widget.widgetGo;
                            UIEventListener.Get(widget.widgetGo).onClick = OnBasicClick;
                            break;
                        }
                    case "Ring":
                        {
                            m_pRingBtn = widget.widgetGo;
                            UIEventListener.Get(widget.widgetGo).onClick = OnRingClick;
                            break;
                        }
                    case "Child":
                        {
                            m_pChildBtn = widget.widgetGo;
                            UIEventListener.Get(widget.widgetGo).onClick = OnChildClick;
                            break;
                        }
                    case "Homeland":
                        {
                            m_Homeland = widget.widgetGo;
                            UIEventListener.Get(widget.widgetGo).onClick = OnHomeClick;
                            break;
                        }
                    case "FeastButton":
                           m_pFeastBtn = widget.widgetGo;
                        // The FeastLabel child is looked up under the feast button, and OnStart
                        // shows or hides it according to canSubscribe.
                        m_FeastLabel = m_pFeastBtn.transform.Find("FeastLabel").GetComponent<UILabel>();
                           UIEventListener.Get(widget.widgetGo).onClick = OnFeastClick;
                           break;
                    case "Marriage":
                        {
                            m_Marriage = widget.widgetGo;
                            UIEventListener.Get(widget.widgetGo).onClick = OnMarriageClick;
                            break;
                        }
                    case "CloseButton":
                        m_pCloseBtn = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                        break;
                    case "money_component":
                        // The currency helper is added here and is initialized later, in
                        // OnOpenComplete.
                        m_pCurrencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                        break;
                    case "Heart":
                        m_pHeart = widget.widgetGo;
                        break;
                    case "ImmortalButton":
                        m_pImmortalBtn = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = OnImmortalClick;
                        break;
                    case "MakeLoveButton":
                        m_pMakeLoveBtn = widget.widgetGo;
                        // The first child label holds the count text that SetRedPoint,
                        // RefreshFucked and UpdateTittle all write.
                        m_pMakeLoveBtnLabel = widget.widgetGo.GetComponentInChildren<UILabel>();
                        UIEventListener.Get(widget.widgetGo).onClick = OnMakeLoveClick;
                        break;
                    case "ImmortalLevel":
                        m_pImmortalValue = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "ProgressBar":
                        m_pExpBarValue = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Bar":
                        m_pExpBar = widget.widgetGo.GetComponent<UIProgressBar>();
                        break;
                    case "MakeLoveGoods":
                        m_pMakeLoveGoodsCount = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "WeddingListButton":
                        // Sends the same empty 1321 request that OnFeastClick sends.
                        UIEventListener.Get(widget.widgetGo).onClick = (GameObject go) =>
                        {
                            var pMsg = new ProtoMarry.C1321_MarryPartyBookListReqMessage();
                            Notification pNotify = GameServerHelper.GetInstance().GetMessage(1321);
                            pNotify.SetData(pMsg);
                            GameServerHelper.GetInstance().SendMessage(pNotify);
                        };
                        break;
                    case "DivorceButton":
                        UIEventListener.Get(widget.widgetGo).onClick = (GameObject go) =>
                        {
                            // Opens UI 15 of the DefineMarriage module with divorceConfirmDetail,
                            // which is read from m_pPanelMsg at the moment of the click.
                            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMarriage.MODULE_ID, 15, m_pPanelMsg.divorceConfirmDetail);
                        };
                        break;
                    case "Consume1":
                        m_consumePanel1 = widget.widgetGo;
                        // Added and initialized in the same way as the consume helper in the
                        // confirm panel. SetRedPoint and RefreshFucked fill it.
                        m_consume1 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                        m_consume1.Init(false, true);
                        break;
                }
                break;
        }
    }

    public void OnClickCancelConfirm(object adta)
    {
        // Starts navigation to divorceNpcId on divorceMapId, then closes this panel and UI 1 of
        // the DefineMarriage module.
        RoleCharacter.GetInstance().AutoGotoPos(new NavSession(Vector3.zero, NavSession.NavFlag.Npc, m_pPanelMsg.divorceMapId, m_pPanelMsg.divorceNpcId, 0, 1, null), 0);
        SelfClose();
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMarriage.MODULE_ID,1,null);
    }

    private void OnMarriageClick(GameObject go)
    {
        // Sends an empty 1242 request and leaves the panel open.
        C1242_MarriagePanelReqMessage pNotify = new C1242_MarriagePanelReqMessage();
        Notification pMessage = GameServerHelper.GetInstance().GetMessage(1242);
        pMessage.SetData(pNotify);
        GameServerHelper.GetInstance().SendMessage(pMessage);
    }

    private void OnFeastClick(GameObject pObj)
    {
        var pMsg = new ProtoMarry.C1321_MarryPartyBookListReqMessage();
        Notification pNotify = GameServerHelper.GetInstance().GetMessage(1321);
        pNotify.SetData(pMsg);
        GameServerHelper.GetInstance().SendMessage(pNotify);
    }

    public override void OnStop(object param = null)
    {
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

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// UI关闭播放关闭动画完成回调
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }//end OnCloseComplete

    /// <summary>
    /// Does nothing before the widgets are bound. Otherwise it moves the check from the Basic
    /// toggle to the Child toggle without opening any UI.
    /// </summary>
    public void ShowBaByToggle()
    {
        if (m_pBasicBtn == null)
        {
            return;
        }
        m_pBasicBtn.GetComponent<UIToggle>().Set(false);
        m_pChildBtn.GetComponent<UIToggle>().Set(true);
    }

    private void OnCloseClick(GameObject pObj)
    {
        // Sub-UIs 1 and 2 and the two DefineBaby UIs are each closed only if currently open, and
        // all of them before this panel closes.
        if (this.Module.GetOpennedUi(1) != null)
        {
            this.Module.CloseUI(1);
        }

        if (this.Module.GetOpennedUi(2) != null)
        {
            this.Module.CloseUI(2);
        }

        //如果宝宝界面有开启 则关闭
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_WorldMap))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_WorldMap);
        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_MAIN);
        }
        SelfClose();
    }

    /// <summary>
    /// Closes both DefineBaby UIs if they are open, then opens UI 1 again with m_pPanelMsg.
    /// </summary>
    private void OnBasicClick(GameObject pObj)
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_MAIN);
        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_WorldMap))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_WorldMap);
        }
        OpenUIByType(0, m_pPanelMsg);
    }

    private void OnRingClick(GameObject pObj)
    {
        // A click while UI 2 is already open does nothing, so UI 2 is never opened a second time.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMarriage.MODULE_ID, 2))
        {
            return;
        }
        EquipmentCell temp = RoleCharacter.GetInstance().RolePlayer.equipmentmanager.GetCell(10);
        // When cell 10 or its data is null, an alert is shown for 3 seconds instead of opening UI
        // 2.
        if (temp == null || temp.data==null)
        {
            AlertHelper.Text(ManualLangCommon.GetString(63026),3f);
            return;
        }
        OpenUIByType(1, m_pPanelMsg);
    }

    private void OnChildClick(GameObject pObj)
    {
        // UI 1 is closed before the request is sent. With no child items, id is sent as null;
        // otherwise it is the first item's id.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMarriage.MODULE_ID, 1);

        ProtoChild.C1901_ChildPanelReqMessage pMsg = new ProtoChild.C1901_ChildPanelReqMessage();

        if (BabyManager.GetInst().Datalist.childItems.Count == 0)
        {
            pMsg.id = null;
        }
        else
        {
            pMsg.id = BabyManager.GetInst().Datalist.childItems[0].id;
        }
        Notification pMessage = GameServerHelper.GetInstance().GetMessage(1901);
        pMessage.SetData(pMsg);
        GameServerHelper.GetInstance().SendMessage(pMessage);
    }

    void OnHomeClick(GameObject go)
    {
        // Both branches only show an alert. The string is chosen by the same level threshold of 20
        // used in OnStart.
        if (m_pPanelMsg.level >= 20)
        {
            AlertHelper.Text(ManualLangCommon.GetString(95053),3f);
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(95052), 3f);
        }
    }

    /// <summary>
    /// 点击打造
    /// </summary>
    /// <param name="pObj"></param>
    private void OnMakeLoveClick(GameObject pObj)
    {
        //播放粒子特效
        if(m_pMakeLoveNormalEffect != null)
        {
            // The proxy is created once, on the heart's parent object, and then reused. Later
            // clicks stop it and play the same effect id again from the start.
            m_pMakeLoveNormalEffect.Stop();
            m_pMakeLoveNormalEffect.Play(23322.ToString(), false);
        }
        else
        {
            m_pMakeLoveNormalEffect = new ParticleEffectProxy(m_pHeart.transform.parent.gameObject);
            m_pMakeLoveNormalEffect.SetScale(1.0f);
            m_pMakeLoveNormalEffect.SetAttachToPanel(true);
            m_pMakeLoveNormalEffect.Play(23322.ToString(), false);
        }

        // The request is sent on every click after the effect starts, whatever the counts are.
        // RefreshFucked takes the matching C1236 response.
        C1236_MarryFuckReqMessage pMsg = new C1236_MarryFuckReqMessage();
        Notification pMessage = GameServerHelper.GetInstance().GetMessage(1236);
        pMessage.SetData(pMsg);
        GameServerHelper.GetInstance().SendMessage(pMessage);
    }

    private void OnImmortalClick(GameObject pObj)
    {
        // Opens UI 3 of this module with m_pPanelMsg.
        this.Module.OpenUI(3, m_pPanelMsg);
    }

    public void RefreshFucked(C1236_MarryFuckRespMessage pMsg)
    {
        // A change of level plays the level-up effect on this panel's own object. The proxy is
        // created the first time it is needed and reused afterwards.
        if (m_pPanelMsg.level != pMsg.level)
        {
            if(m_pMakeLoveLevelUpEffect != null)
            {
                m_pMakeLoveLevelUpEffect.Stop();
                m_pMakeLoveLevelUpEffect.Play(23480.ToString(), false);
            }
            else
            {
                m_pMakeLoveLevelUpEffect = new ParticleEffectProxy(gameObject);
                m_pMakeLoveLevelUpEffect.SetAttachToPanel(true);
                m_pMakeLoveLevelUpEffect.Play(23480.ToString(), false);
            }
        }


        // When no animation is running, the start point is taken from the old exp values before
        // they are overwritten. During an animation, the earlier start point is kept.
        if (m_nCurHeartRate == m_nPreHeartRate)
        {
            m_nPreHeartRate = (float)m_pPanelMsg.curLoveExp / (float)m_pPanelMsg.maxLoveExp;
        }

        // For example, old values of 90/100 and new values of 10/120 after a level change give a
        // start of 0.9 and a target of about 0.083.
        m_nCurHeartRate = (float)pMsg.curLoveExp / (float)pMsg.maxLoveExp;
        m_pPanelMsg.level = pMsg.level;
        m_pPanelMsg.levelName = pMsg.levelName;
        m_pPanelMsg.curLoveExp = pMsg.curLoveExp;
        m_pPanelMsg.maxLoveExp = pMsg.maxLoveExp;
        m_pPanelMsg.ltCan = pMsg.ltcan;

        // Pmsg on MarriageManager is updated as well, so that this method and UpdateTittle read
        // the new liteItem and count.
        MarriageManager.GetInst().Pmsg.liteItem = pMsg.liteItem;
        MarriageManager.GetInst().Pmsg.curFuckTimes = pMsg.newTimes;

        m_pImmortalValue.text = string.Format(ManualLangCommon.GetString(24401), m_pPanelMsg.level.ToString());
        m_pExpBarValue.text = m_pPanelMsg.curLoveExp + "/" + m_pPanelMsg.maxLoveExp;

        // Takes the first cell when liteItem is set; otherwise the consume panel is hidden.
        m_consumePanel1.SetActive(MarriageManager.GetInst().Pmsg.liteItem != null);
        if (MarriageManager.GetInst().Pmsg.liteItem != null)
        {
            var pItemCell = CommonTools.GetItemCell(MarriageManager.GetInst().Pmsg.liteItem)[0];

            m_consume1.SetItemCell(pItemCell);
        }
        m_pMakeLoveBtnLabel.text = string.Format(ManualLangCommon.GetString(63011),MarriageManager.GetInst().Pmsg.curFuckTimes, MarriageManager.GetInst().Pmsg.maxFuckTimes);

        // The timer and its handler are created once and reused, so repeated responses never
        // attach the handler twice.
        if (m_HeartChangtTimer == null)
        {
            m_HeartChangtTimer = SteinTimer.GenerateCountDownTimer();
            m_HeartChangtTimer.OnSteinTimerEvent += HandleHeartRaiseInterval;
        }

        var addStr = ManualLangCommon.GetString(240023);
        var timer = 0.3f;
        // The animation runs for 0.3 seconds in 0.03-second ticks; the 0.3 must match the constant
        // in HandleHeartRaiseInterval.
        m_HeartChangtTimer.StartTimer(timer, 0.03f);

        NGUITools.SetActive(m_pImmortalBtn, m_pPanelMsg.ltCan);

        // The count label is written again 2.5 seconds later, from Pmsg.
        StartCoroutine(UpdateTittle());

    }


    /// <summary>
    /// On each tick the bar moves from m_nPreHeartRate toward m_nCurHeartRate. paramArray[0] is
    /// treated as the time left, so progress equals (0.3 - left) / 0.3.
    /// </summary>
    private void HandleHeartRaiseInterval(SteinTimerEvent eventType, float[] paramArray)
    {
        var curLerpRate = m_nCurHeartRate;
        // A target below the start means the level has wrapped, so 1 is added to it. Going from
        // 0.9 to 0.083, the lerp runs from 0.9 to 1.083 and gives 0.9915 at half progress. At full
        // progress, 1.083 drops back to 0.083 in the step below.
        if (curLerpRate < m_nPreHeartRate)
        {
            curLerpRate++;
        }

        var lerpRate = m_nCurHeartRate;
        // Without a time value, the bar goes straight to the target.
        if (paramArray != null && paramArray.Length > 0)
            lerpRate = Mathf.Lerp(m_nPreHeartRate, curLerpRate, ((0.3f - paramArray[0]) / 0.3f));

        if (lerpRate > 1f)
        {
            lerpRate--;
        }

        m_pExpBar.value = lerpRate;

        // When the timer finishes, the start point catches up to the target, so the next
        // RefreshFucked sees no animation in progress.
        if (eventType == SteinTimerEvent.ON_SUCCESS)
        {
            m_nPreHeartRate = m_nCurHeartRate;
        }
    }

    IEnumerator UpdateTittle()
    {
        // The delay is 2.5 seconds and starts at each RefreshFucked call, so overlapping calls
        // each write the label once.
        yield return new WaitForSeconds(2.5f);

        m_pMakeLoveBtnLabel.text = string.Format(ManualLangCommon.GetString(63011), MarriageManager.GetInst().Pmsg.curFuckTimes, MarriageManager.GetInst().Pmsg.maxFuckTimes);
    }
    GameObject m_pBasicBtn;
    GameObject m_pRingBtn;
    GameObject m_pChildBtn;
    GameObject m_pCloseBtn;
    GameObject m_Homeland;
    GameObject m_pHeart;
    GameObject m_pImmortalBtn;
    GameObject m_Marriage;

    UILabel m_pImmortalValue;

    GameObject m_pMakeLoveBtn;
    UILabel m_pMakeLoveBtnLabel;
    UILabel m_pMakeLoveGoodsCount;
    UILabel m_pExpBarValue;
    UIProgressBar m_pExpBar;

    CommonCurrencyHelper m_pCurrencyHelper;

    ParticleEffectProxy m_pMakeLoveNormalEffect;
    ParticleEffectProxy m_pMakeLoveLevelUpEffect;
    ParticleEffectProxy m_pMakeLoveImmortalEffect;

    /// <summary>
    /// Set in OnStart and partly overwritten by RefreshFucked. It is read by OnOpenComplete and the
    /// click handlers.
    /// </summary>
    C1234_MarryBaseInfoRespMessage m_pPanelMsg;

    /// <summary>
    /// 用于控制进度条平滑改变的定时器
    /// </summary>
    SteinTimer m_HeartChangtTimer;

    /// <summary>
    /// 进度条待改变的百分比值
    /// </summary>
    float m_nPreHeartRate;

    /// <summary>
    /// 当前进度条百分比值
    /// </summary>
    float m_nCurHeartRate;

    /// <summary>
    /// 背景效果
    /// </summary>
    ParticleEffectProxy mBGEffect;

    GameObject m_pFeastBtn;
    CommonConsumeHelper m_consume1; // 打造道具
    UILabel m_FeastLabel; // 婚宴
    /// <summary>
    /// Shown or hidden according to whether Pmsg.liteItem is set, in both SetRedPoint and
    /// RefreshFucked.
    /// </summary>
    GameObject m_consumePanel1;
    GameObject m_DivorceButton;
}
