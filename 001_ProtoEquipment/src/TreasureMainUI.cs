/*
 * Drives a treasure-hunt screen whose data arrives as server replies: OnStart keeps the list reply
 * (1025), and OnOpenBegin builds one toggle per list entry and requests the detail (1026) for the
 * selected entry. ApplyTanBao then redraws rewards, cost options, luck bar, chest boxes and
 * countdown from that detail. Clicking an option sends a prepare request (1027), and PlayAnimation
 * takes its reply and runs a coroutine that steps a highlight over the reward cells, then sends
 * 1028 a second after it ends. isAni blocks new draw requests and animations while one runs, and
 * OnCloseComplete drops the event subscriptions, timer and task taken at open.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ProtoBase;
using ProtoGoodsCommon;
using ProtoTanBao;

using UnityEngine;


public class TreasureMainUI : ASteinUIBase
{
    /// <summary>
    /// Maps each cloned toggle to its list entry; InitTreasureToggles fills it, and OnToggle_Click
    /// and CheckRed read it.
    /// </summary>
    readonly Dictionary<GameObject, TanBaoListItem> tanBaoListDic = new Dictionary<GameObject, TanBaoListItem>();

    /// <summary>
    /// Maps each option child under consumeGrid to its option entry; rebuilt by SetOption and read
    /// on click and by the guide steps.
    /// </summary>
    readonly Dictionary<GameObject, TanBaoOptionItem> optiopnDic = new Dictionary<GameObject, TanBaoOptionItem>();

    UIGrid toggleGrid;

    UIGrid rewardGrid;

    UIGrid consumeGrid;

    /// <summary>
    /// Hidden template cloned once per list entry.
    /// </summary>
    GameObject toggle;

    GameObject consumeItem;

    /// <summary>
    /// Switched on only while PlayTreasureAnimation runs.
    /// </summary>
    GameObject colloderContainer;

    GameObject closeBtn;

    /// <summary>
    /// Coroutine wrapper of the running draw animation; stopped before a new one starts and on
    /// close.
    /// </summary>
    Task task;
    /// <summary>
    /// True while PlayTreasureAnimation runs; PlayAnimation and OnOption_Click return early while
    /// it is set.
    /// </summary>
    bool isAni;

    /// <summary>
    /// Reward cells in rewardList order; PlayTreasureAnimation indexes it with the server's select
    /// indices.
    /// </summary>
    readonly List<TreasureGoodItem> rewardItemList = new List<TreasureGoodItem>();

    CommonCurrencyHelper currencyHelper;

    UILabel mLucky;

    UIProgressBar mLuckProgress;

    UIProgressBar mLuckProgress1;

    UILabel mTick;

    UILabel mCountDown;

    GameObject mBoxs;

    GameObject mShop;

    /// <summary>
    /// List reply passed to OnStart; supplies the toggles, the help function name and the
    /// countdown's lastTime.
    /// </summary>
    C1025_TanBaoListRespMessage mMsg1025;

    /// <summary>
    /// Detail reply of the selected entry; null until the first ApplyTanBao, and most redraw
    /// methods read it.
    /// </summary>
    C1026_TanBaoDetailRespMessage mMsg1026;

    SteinTimer mTimer;

    float mListTime;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched by GameObject name, so a prefab widget with another name leaves its
        // field unset.
        switch (widget.widgetGo.name)
        {
            case "Toggle":
                {
                    // Template only: kept hidden, while InitTreasureToggles activates each clone.
                    toggle = widget.widgetGo;
                    toggle.SetActive(false);
                }
                break;
            case "consume_Item":
                {
                    consumeItem = widget.widgetGo;
                    consumeItem.SetActive(false);
                }
                break;
            case "Toggle_Grid":
                {
                    toggleGrid = widget.GetComponent<UIGrid>();
                    break;
                }
            case "rewardGrid":
                {
                    rewardGrid = widget.GetComponent<UIGrid>();
                    break;
                }
            case "consume_Grid":
                {
                    consumeGrid = widget.GetComponent<UIGrid>();
                    break;
                }
            case "ColloderContainer":
                {
                    colloderContainer = widget.widgetGo;
                    // Hidden until an animation starts.
                    colloderContainer.SetActive(false);
                    break;
                }
            case "close_Button":
                {
                    closeBtn = widget.widgetGo;
                    break;
                }
            case "money_component":
                {
                    currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                    break;
                }
            case "Boxs":
                {
                    mBoxs = widget.widgetGo;
                }
                break;
            case "Tick":
                {
                    mTick = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "CountDown":
                {
                    mCountDown = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "LuckProgress":
                {
                    mLuckProgress = widget.widgetGo.GetComponent<UIProgressBar>();
                }
                break;
            case "LuckProgress1":
                {
                    mLuckProgress1 = widget.widgetGo.GetComponent<UIProgressBar>();
                }
                break;
            case "Lucky":
                {
                    mLucky = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "Help":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = (o) =>
                    {
                        // The help request needs funcName from the list reply, so a click with no
                        // list reply sends nothing.
                        if (mMsg1025 != null)
                        {
                            C0026_FunctionDescReqMessage req =
                                new C0026_FunctionDescReqMessage();
                            req.funcName = mMsg1025.funcName;
                            var msg = GameServerHelper.GetInstance().GetMessage(26);
                            msg.SetData(req);
                            GameServerHelper.GetInstance().SendMessage(msg);
                        }
                    };
                }
                break;
            case "Shop":
                {
                    mShop = widget.widgetGo;
                    UIEventListener.Get(mShop).onClick = OnShopClick;
                    var effect = new ParticleEffectProxy(widget.widgetGo);
                    effect.SetAttachToPanel(true);
                    effect.SetScale(1);
                    effect.Play(26261.ToString(), false);
                }
                break;
            case "EffectBg":
                {
                    var effect = new ParticleEffectProxy(widget.widgetGo);
                    effect.SetAttachToPanel(true);
                    effect.SetScale(1);
                    effect.Play(26263.ToString(), false);
                }
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        mMsg1025 = param as C1025_TanBaoListRespMessage;
        // Marks when the list reply was handed over; SetTimer subtracts the time elapsed since
        // then from its lastTime.
        mListTime = Time.realtimeSinceStartup;
    }

    public override UIAnimatorType OpenAnim => UIAnimatorType.UIAnimatorTypeWindowDuangOpen;

    public override void OnOpenBegin()
    {
        // Toggles must exist before CheckRed marks their red dots.
        InitTreasureToggles();
        CheckRed();
        // A selectId of 0 falls back to requesting entry id 1; the detail arrives later through
        // ApplyTanBao.
        SelectToggle(mMsg1025.selectId == 0 ? 1 : mMsg1025.selectId);
        currencyHelper.Init();
        // Both handlers are removed again in OnCloseComplete.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;
        SteinModuleManager.GetInstance().moduleUICloseInvoke += OnModuleUICloseInvoke;
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
        SteinModuleManager.GetInstance().moduleUICloseInvoke -= OnModuleUICloseInvoke;
        // Unsubscribing and nulling lets a later open build a fresh timer in SetTimer.
        if (mTimer != null)
        {
            mTimer.StopTimer();
            mTimer.OnSteinTimerEvent -= OnTimerInvoke;
            mTimer = null;
        }
        if (task != null)
        {
            task.Stop();
            task = null;
        }
    }

    void OnModuleUICloseInvoke(int nModule, int uiIndex)
    {
        // Reacts only to UI index 0 of module 57 closing, then offers the close-button guide step.
        if (nModule == 57 && uiIndex == 0)
        {
            NewPlayGuideEvent3();
        }
    }

    /// <summary>
    /// Points the player guide at the first matching widget: for guide 2035 step 2 the option whose
    /// times is 1, for guide 2037 step 2 the toggle whose label equals the guide's value, and for
    /// guide 2037 step 3 (only when the shown entry is not id 1) again the times-1 option. The
    /// checks run in that order and the first hit returns, so at most one guide event is raised per
    /// call. It reads optiopnDic, so it must run after SetOption.
    /// </summary>
    void NewPlayGuideEvent2()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2035, 2))
        {
            for (int i = 0; i < consumeGrid.transform.childCount; i++)
            {
                GameObject go = consumeGrid.transform.GetChild(i).gameObject;
                if (optiopnDic.ContainsKey(go) && optiopnDic[go].times == 1)
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(
                        go, () => this.OnOption_Click(go), 2035, 2);
                    return;
                }
            }
        }
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2037, 2))
        {
            var guide = PlayerGuideManager.GetInstance().GetPlayerGuide(2037, 2);
            for (int i = 0; i < toggleGrid.transform.childCount; i++)
            {
                GameObject go = toggleGrid.transform.GetChild(i).gameObject;
                UILabel label = go.GetComponentInChildren<UILabel>();
                if (label != null && label.text.Equals(guide.value))
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(
                        go, () => this.OnToggle_Click(go), 2037, 2);
                    return;
                }
            }

        }

        if (PlayerGuideManager.GetInstance().GuideIsOpen(2037, 3) && mMsg1026.id != 1)
        {
            for (int i = 0; i < consumeGrid.transform.childCount; i++)
            {
                GameObject go = consumeGrid.transform.GetChild(i).gameObject;
                if (optiopnDic.ContainsKey(go) && optiopnDic[go].times == 1)
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(
                        go, () => this.OnOption_Click(go), 2037, 3);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Hands the close button to whichever of guide 2035 step 3 or guide 2037 step 4 is open,
    /// checking 2035 first.
    /// </summary>
    void NewPlayGuideEvent3()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2035, 3))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(
                closeBtn, () => this.OnClose_Btn_Click(), 2035, 3);
            return;
        }
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2037, 4))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(
                closeBtn, () => this.OnClose_Btn_Click(), 2037, 4);
            return;
        }
    }

    void InitTreasureToggles()
    {
        // Only the dictionary is cleared; clones already under toggleGrid stay.
        tanBaoListDic.Clear();
        for (int i = 0; i < mMsg1025.list.Count; i++)
        {
            var item = mMsg1025.list[i];
            Transform trans = Instantiate(toggle).transform;
            // Inactive labels are included so every label in the clone, shown or not, carries the
            // entry name.
            UILabel[] labels = trans.GetComponentsInChildren<UILabel>(true);
            foreach (var label in labels)
            {
                label.text = item.name;
            }
            UIEventListener.Get(trans.gameObject).onClick = OnToggle_Click;
            tanBaoListDic[trans.gameObject] = item;
            trans.gameObject.SetActive(true);
            toggleGrid.AddChild(trans, true);
            trans.localScale = Vector3.one;
            var tog = trans.GetComponent<UIToggle>();
            // With selectId 0 the first entry starts checked, otherwise the entry whose id equals
            // selectId; if none matches, no toggle gets startsActive here.
            if (mMsg1025.selectId == 0)
            {
                if (i == 0)
                {
                    tog.startsActive = true;
                }
            }
            else if (item.id == mMsg1025.selectId)
            {
                tog.startsActive = true;
            }
        }

    }

    void UpdateTicket()
    {
    }


    void OnToggle_Click(GameObject go)
    {
        // Clicks from objects not built by InitTreasureToggles are ignored.
        if (tanBaoListDic.ContainsKey(go))
        {
            var value = tanBaoListDic[go];
            SelectToggle(value.id);
        }
    }

    /// <summary>
    /// Sends a detail request; the screen changes only when the reply reaches ApplyTanBao.
    /// </summary>
    void SelectToggle(int id)
    {
        var cts = new C1026_TanBaoDetailReqMessage();
        cts.id = id;
        var msg = GameServerHelper.GetInstance().GetMessage(1026);
        msg.SetData(cts);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnClose_Btn_Click()
    {
        this.SelfClose(null);
    }

    public void OpenExtraRewardResult(C1029_TanBaoExtraRewardRespMessage pMsg)
    {
        // Applied only if the result belongs to the entry still shown and its rewardId is among
        // that entry's extra rewards; otherwise nothing happens.
        if (mMsg1026 != null && mMsg1026.id == pMsg.tanBaoId)
        {
            var item = mMsg1026.extraRewards.Find((o) => { return o.rewardId == pMsg.rewardId; });
            if (item != null)
            {
                item.hasReceived = pMsg.hasReceived;
                // Opens the module's UI index 2 with the updated reward, then redraws the boxes so
                // the received state shows.
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTreasure.MODULE_ID, 2, item);
                SetExtraReward();
            }
        }
    }

    internal void PlayAnimation(object param)
    {
        // The whole call is skipped while an animation runs, including the luck and count update
        // below.
        if (isAni)
        {
            return;
        }

        if (task != null)
        {
            task.Stop();
            task = null;
        }

        var data = param as C1027_TanBaoPrepareRespMessage;
        // The reply's select indices drive the coroutine; no per-reward callback is passed.
        this.task = new Task(
            this.PlayTreasureAnimation(
                (data.selectIndex), null,
                new Action(OnTanBaoAnimnationFinish)), true);
        // Luck and draw count are copied into the held detail and shown at once, before the
        // animation ends.
        mMsg1026.tanBaoLucky = data.tanBaoLucky;
        mMsg1026.tanBaoTime = data.tanBaoTime;
        this.SetTipContent();
        this.SetExtraReward();
    }

    internal void ApplyTanBao(object param)
    {
        // Entry point for a detail reply: it replaces mMsg1026 and redraws every part of the
        // screen from it.
        mMsg1026 = param as C1026_TanBaoDetailRespMessage;
        // The shop button shows only when the entry has a shop id.
        mShop.SetActive(mMsg1026.shopId != 0);
        this.SetTicketContent();
        this.SetTanBaoDetail();
        this.SetOption();
        this.SetTipContent();
        // Runs after SetOption because the guide looks options up in optiopnDic.
        NewPlayGuideEvent2();
        this.SetExtraReward();
        SetTimer();
    }

    void SetTimer()
    {
        // One timer per open screen; a later detail reply stops and restarts it.
        if (mTimer == null)
        {
            mTimer = SteinTimer.GenerateCountDownTimer();
        }
        else
        {
            mTimer.StopTimer();
        }
        // Removing before adding keeps the handler attached exactly once across refreshes.
        mTimer.OnSteinTimerEvent -= OnTimerInvoke;
        mTimer.OnSteinTimerEvent += OnTimerInvoke;
        // Every detail refresh restarts from what is left of the list reply's lastTime. The label
        // shows the remaining time / 60 floored, so 3599 gives 59.
        int remain = Mathf.Max(0, Mathf.CeilToInt((float)mMsg1025.lastTime - (Time.realtimeSinceStartup - mListTime)));
        // Example for remain: lastTime 600 with 100.4 s since OnStart gives CeilToInt(499.6) =
        // 500; once the time has passed, Max clamps it to 0.
        mTimer.StartTimer(remain, 1);
        // Drawn once here so the label is filled before the first tick.
        mCountDown.text = string.Format(ManualLangCommon.GetString(1001099, false),
            CommonTools.ConvertToHMS7(Mathf.FloorToInt(remain / 60)));
    }

    void OnTimerInvoke(SteinTimerEvent eventType, params float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.SteinCountDown:
                {

                    // paramArray[0] is read as the remaining seconds and shown in whole minutes,
                    // as in SetTimer.
                    if (mCountDown != null)
                    {
                        mCountDown.text = string.Format(ManualLangCommon.GetString(1001099, false),
                           CommonTools.ConvertToHMS7(Mathf.FloorToInt(paramArray[0] / 60.0f)));
                    }
                }
                break;
            case SteinTimerEvent.SteinCountDownFinish:
                {
                    // When the countdown ends the list is requested again, keeping the current
                    // entry selected by its id.
                    var cts = new C1025_TanBaoListReqMessage();
                    cts.selectTaoBaoId = mMsg1026.id;
                    var msg = GameServerHelper.GetInstance().GetMessage(1025);
                    msg.SetData(cts);
                    GameServerHelper.GetInstance().SendMessage(msg);
                }
                break;
        }
    }

    /// <summary>
    /// Pairs each child of mBoxs with extraRewards by position; boxes beyond the reward count keep
    /// their previous state, and extra rewards beyond the box count are not shown.
    /// </summary>
    void SetExtraReward()
    {
        int index = 0;
        foreach (Transform box in mBoxs.transform)
        {
            if (index >= mMsg1026.extraRewards.Count)
            {
                break;
            }
            var item = mMsg1026.extraRewards[index];
            UISprite icon = box.GetComponent<UISprite>();
            UILabel count = box.Find("Count").GetComponent<UILabel>();
            GameObject open = box.Find("Open").gameObject;
            // Sprite bx1 marks a received box, bx2 all others.
            icon.spriteName = item.hasReceived ? "bx1" : "bx2";
            count.text = item.times.ToString() + ManualLangCommon.GetString(1001100, false);
            // Stamps the current entry id onto the reward before it is handed to the box UI.
            item.id = mMsg1026.id;
            // Receivable once the draw count reaches the reward's threshold and it has not been
            // taken: times 10 with tanBaoTime 7 gives false, with tanBaoTime 10 true.
            item.canReceive = item.times <= mMsg1026.tanBaoTime && (!item.hasReceived);
            // Grayed only when the box is neither receivable nor received.
            icon.GraySprite(!(item.canReceive || item.hasReceived));
            // Each iteration declares its own item, so each box opens UI index 1 with its own
            // reward.
            UIEventListener.Get(box.gameObject).onClick = o =>
            {
                SteinModuleManager.GetInstance().OpenUI(
                XBModuleDefine.DefineTreasure.MODULE_ID, 1, item);
            };
            index++;
        }
    }


    void SetTipContent()
    {
        // Luck label, both progress bars and the draw count all come from the held detail.
        mLucky.text = mMsg1026.tanBaoLucky.ToString();
        // Both bars get luck divided by max as a float: 30 of 100 gives 0.3.
        mLuckProgress1.value =
        mLuckProgress.value = (mMsg1026.tanBaoLucky * 1.0f) / mMsg1026.maxTanBaoLucky;
        // One short of the maximum or more starts the pulse: with max 100, luck 99 pulses and 98
        // does not.
        if (mMsg1026.tanBaoLucky >= mMsg1026.maxTanBaoLucky - 1)
        {
            mLuckProgress.GetComponent<UISprite>().alpha = 1;
            TweenAlpha tw = SteinGeneralUtils.EnsureComponent<TweenAlpha>(
            mLuckProgress.gameObject);
            tw.enabled = true;
            tw.from = 1;
            tw.to = 0.5f;
            tw.duration = 0.5f;
            // Ping-pong fades the bar's alpha between 1 and 0.5 over half a second each way.
            tw.style = UITweener.Style.PingPong;
        }
        else
        {
            // Alpha is reset so a pulse stopped mid-fade leaves the bar fully visible.
            mLuckProgress.GetComponent<UISprite>().alpha = 1;
            TweenAlpha tw = SteinGeneralUtils.EnsureComponent<TweenAlpha>(
            mLuckProgress.gameObject);
            tw.enabled = false;
        }

        // 次数
        mTick.text = string.Format(
    ManualLangCommon.GetString(1001101, false), mMsg1026.tanBaoTime);

    }

    /// <summary>
    /// Fills reward cells named item1, item2, ... under rewardGrid in rewardList order and records
    /// them in rewardItemList in the same order, which the animation's indices rely on.
    /// </summary>
    void SetTanBaoDetail()
    {
        rewardItemList.Clear();
        // Captured by the lambda and advanced per entry, so the nth reward lands in item n.
        int index = 1;
        Action<TanBaoRewardItem> action = (item) =>
        {
            var go = rewardGrid.transform.Find(string.Format("item{0}", index));
            TreasureGoodItem treasureGoodItem = go.GetComponent<TreasureGoodItem>();
            // Component added on first use and reused on later refreshes.
            if (treasureGoodItem == null)
            {
                treasureGoodItem = go.gameObject.AddComponent<TreasureGoodItem>();
            }
            treasureGoodItem.AutoAssembleUI(false);
            treasureGoodItem.SetContentImpl(item);
            index++;
            rewardItemList.Add(treasureGoodItem);

        };
        this.mMsg1026.rewardList.ForEach(action);
    }

    private void OnTanBaoAnimnationFinish()
    {
        // Starts a coroutine that sends the done request (1028) one second after the animation
        // ends.
        Task myTask = new Task(this.YieldRequestTanBaoDone(), true);
    }

    IEnumerator YieldRequestTanBaoDone()
    {
        yield return new WaitForSeconds(1);
        var req = new C1028_TanBaoDoneReqMessage();
        var msg = GameServerHelper.GetInstance().GetMessage(1028);
        msg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    void SetTicketContent()
    {
        this.UpdateTicket();
    }

    void OnGoodsAndTockenUpdateInvoke()
    {
        // A bag or token change recomputes the red dots and the option costs from the new counts.
        this.UpdateTicket();
        this.CheckRed();
        this.SetOption();
    }

    /// <summary>
    /// For each option, shows the ticket cost when the bag holds enough tickets and the option
    /// allows tickets, otherwise the token cost; the red dot follows the ticket case.
    /// </summary>
    void SetOption()
    {
        optiopnDic.Clear();
        // Bag count of the entry's ticket goods, read once for all options.
        int haveNum = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(mMsg1026.ticketGoods.item.commonItem.goodsId);
        // Options map to children consume_Item001, consume_Item002, ... by position; the loop
        // stops at the first missing child.
        for (int i = 1; i < mMsg1026.optionList.Count + 1; i++)
        {
            var item = mMsg1026.optionList[i - 1];

            var go = consumeGrid.transform.Find(
                string.Format("consume_Item00{0}", i));
            if (go == null) break;
            GameObject icon = go.Find("icon_Sprite").gameObject;
            GameObject name = go.Find("tip_Label").gameObject;
            UILabel label = go.Find("content_Label").GetComponent<UILabel>();
            Transform red = go.Find("red");
            label.text = string.Format(ManualLangCommon.GetString(1001102, false), item.times);
            // Example: ticketCount 5 with 3 in the bag shows the token price; with 5 in the bag
            // and canTicket true, the ticket price and the red dot.
            if (haveNum >= item.ticketCount && item.canTicket)// 图标
            {
                icon.GetComponent<UIIcon>().IconID = mMsg1026.ticketGoods.item.commonItem.imageId;
                name.GetComponent<UILabel>().text =
                     mMsg1026.ticketGoods.item.commonItem.name + "x" + item.ticketCount;

                if (red != null)
                {
                    red.gameObject.SetActive(true);
                }
            }
            else // 图标
            {
                icon.GetComponent<UIIcon>().IconID = CommonTools.GetTokenTypeIcon(item.tokenType);
                name.GetComponent<UILabel>().text =
                   CommonTools.GetTokenTypeName(item.tokenType) + "x" + item.tokenValue;

                if (red != null)
                {
                    red.gameObject.SetActive(false);
                }
            }
            // Dictionary and click handler are rebuilt each call, so clicks use the latest option
            // data.
            optiopnDic[go.gameObject] = item;
            UIEventListener.Get(go.gameObject).onClick = OnOption_Click;
        }
    }

    void OnOption_Click(GameObject go)
    {
        // No new draw request while an animation is running.
        if (isAni)
        {
            return;
        }
        if (optiopnDic.ContainsKey(go))
        {
            var cts = new C1027_TanBaoPrepareReqMessage();
            cts.id = mMsg1026.id;
            // Only the entry id and the option's times are sent.
            cts.times = optiopnDic[go].times;
            var msg = GameServerHelper.GetInstance().GetMessage(1027);
            msg.SetData(cts);
            GameServerHelper.GetInstance().SendMessage(msg);
        }

    }

    /// <summary>
    /// Each toggle shows a red dot when the bag holds at least one of its entry's ticket goods.
    /// </summary>
    void CheckRed()
    {
        foreach (var item in tanBaoListDic)
        {
            bool ret = CheckBagHavaItemById(item.Value.ticketGoodsId);
            item.Key.transform.Find("red").gameObject.SetActive(ret);
        }
    }

    bool CheckBagHavaItemById(int id)
    {
        ItemCell itemCell = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemByGoodsId(id);
        if (itemCell != null && itemCell.count > 0)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// Coroutine: sorts the select indices ascending in place, flashes all cells for three rounds,
    /// then walks a highlight forward from cell 0, wrapping past the end and stopping on each index
    /// in turn. Example with 8 cells and indices [5, 2]: sorted to [2, 5], cells 0 and 1 flash and
    /// 2 is rewarded, then 3 and 4 flash and 5 is rewarded.
    /// </summary>
    IEnumerator PlayTreasureAnimation(List<int> list, Action<TreasureGoodItem> rewardCallback,
      Action fnishCallback)
    {
        if (isAni)
        {
            yield break;
        }
        // Set before the first yield so calls arriving mid-animation see it.
        isAni = true;
        colloderContainer.SetActive(true);

        list.Sort((int t1, int t2) =>
        {
            if (t1 > t2)
            {
                return 1;
            }
            if (t1 < t2)
            {
                return -1;
            }
            return 0;
        });
        int lastIndex = 0;
        int totalIndex = 0;
        for (int i = 0; i < list.Count; i++)
        {
            //第一次出现闪烁
            if (i == 0)
            {
                int _curIndex = 0;
                // Warm-up of Count*3 steps at 0.02 s each, e.g. 8 cells give 24 steps, about 0.48
                // s; it does not move totalIndex.
                for (int j = 0; j < rewardItemList.Count * 3; j++)
                {
                    rewardItemList[_curIndex].SelectStage();
                    yield return new WaitForSeconds(0.02f);
                    _curIndex++;
                    if (_curIndex >= rewardItemList.Count)
                    {
                        _curIndex = 0;
                    }
                }
            }
            int curIndex = list[i] + 1;
            // Steps needed from the last stop; a repeated index gives 0, so no cell is rewarded
            // for it.
            int selectIndex = curIndex - lastIndex;
            bool isSingle =
                list.Count == 1;
            float selectTime = 0.02f;
            float rewardTime = 1.0f;
            for (int j = 0; j < selectIndex; j++)
            {
                TreasureGoodItem item = rewardItemList[totalIndex];
                if (j == selectIndex - 1)
                {
                    item.RewardStage(2.0f);
                    if (rewardCallback != null)
                    {
                        rewardCallback(item);
                    }
                    // Only a single result is paced (0.02 s per step, 1 s after the reward); with
                    // several results the steps after the warm-up run without waiting.
                    if (isSingle)
                    {
                        yield return new WaitForSeconds(rewardTime);
                    }
                }
                else
                {
                    item.SelectStage();
                    if (isSingle)
                    {
                        yield return new WaitForSeconds(selectTime);
                    }
                }
                totalIndex++;
                // Wraps back to the first cell.
                if (totalIndex > rewardItemList.Count - 1)
                {
                    totalIndex = 0;
                }
            }
            lastIndex = curIndex;
        }
        // Called before isAni clears; from PlayAnimation it leads to the 1028 request.
        if (fnishCallback != null)
        {
            fnishCallback();
        }
        isAni = false;
        colloderContainer.SetActive(false);
    }

    public override void OnStop(object param = null)
    {
        base.OnStop(param);
    }

    public override string DefaultLayer => "main";

    public override string Displayer => "Main";

    public override bool FullScreen => true;

    void OnShopClick(GameObject pObj)
    {
        // The shop request is sent only for a positive shop id.
        if (mMsg1026.shopId > 0)
        {
            ProtoShop.C0470_ShopInfoReqMessage tips = new ProtoShop.C0470_ShopInfoReqMessage();
            tips.shopId = mMsg1026.shopId;
            var msg = GameServerHelper.GetInstance().GetMessage(470);
            msg.SetData(tips);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
    }


}
