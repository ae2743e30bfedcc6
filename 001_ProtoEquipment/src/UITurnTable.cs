/*
 * Runs the lottery wheel screen, whose panel data and draw options live on LuckyDrawModule and are
 * read through mServerData and optionItems. OnStart stores a fresh panel response and widget
 * assembly binds controls by name. OnOpenComplete loads the 3D reward model, builds the ring of
 * prize slots in RewardMap and fills the cost and info labels. Draw buttons send requests through
 * LuckyDrawModule; Lottery takes a prepare response and spins the ArrowSeeker to a hit slot.
 * YieldAni then plays slot effects and calls SendLotteryDone, and isAniFinish blocks draws and
 * closing until Refresh clears it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UITurnTable : ASteinUIBase
{
    private UILabel consumeTypeLabel;
    private UIIcon consumeTypeSprite;
    private UILabel notRankLabel;
    private UILabel freeLabel;
	/// <summary>
	/// 显示奖励抽取次数文字
	/// </summary>
    private UILabel mMoreFreeLabel;
    /// <summary>
    /// 显示排行榜里自己上榜排名
    /// </summary>
    private UILabel myRankLabel;
    private UILabel timeLabel;
    private UILabel rewardLabel;
    private UIToggle StopAniToggle;

    private UIScrollView rankScroll;
    private ContainerWidget rankGrid;

    private UILabel freeOrderLabel;
    private UILabel titleLabel;
    private UILabel moreLabel;
    private UILabel MyScoreLabel;

	/// <summary>
	/// 显示抽取次数物品或者消耗钻石、银票、天子银票
	/// </summary>
	private UIIcon mMoreSprite;
	private UITexture rewardTexture;

    private ArrowSeeker awardRoot;
    /// <summary>
    /// Prize slots keyed by their position in goodsPool, which is also the index the server sends
    /// in goodsIndex; rebuilt by CreateReward.
    /// </summary>
    private Dictionary<int, UITTAwardItem> RewardMap = new Dictionary<int, UITTAwardItem>(new Albenor.IntEqualityComparer());
    /// <summary>
    /// Slots hit by the current draw, held from Lottery until YieldAni plays their effects and sets
    /// it back to null.
    /// </summary>
    private Dictionary<int, UITTAwardItem> mDic;
	/// <summary>
	/// Last ranking list written into rankGrid; OpenRewardPanel compares new lists against it to
	/// decide whether to redraw.
	/// </summary>
	private List<ProtoLottery.LotteryRewardItem> mCachedata;
    /// <summary>
    /// Model scale computed in Load3DCharacter and applied again in ResReadyEvent.
    /// </summary>
    private float mScale = 1f;

    private GameObject button001;
    private GameObject button002;
    private GameObject mrankList;
    private GameObject doodad;
    private GameObject rewardPrefab;
    
    private GameObject mRightPanel;

    public Action CloseEvent;
    private bool isShowRank;
    /// <summary>
    /// Static, so the StopAniToggle value keeps across openings; Lottery passes its inverse to
    /// awardRoot.isAni.
    /// </summary>
    public static bool isAni;
    /// <summary>
    /// Set when a spin's finish sequence starts and cleared only by Refresh; while set, the draw
    /// and close buttons do nothing.
    /// </summary>
    private bool isAniFinish;
    private CommonCurrencyHelper mMoneyHelper;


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
    /// Backed by LuckyDrawModule.PanelData, so assigning here changes the module's copy; OnStop
    /// sets it to null.
    /// </summary>
    private ProtoLottery.C0935_LotteryPanelRespMessage mServerData
    {
        get
        {
            return ((LuckyDrawModule)Module).PanelData;
        }
        set
        {
            ((LuckyDrawModule)Module).PanelData = value;
        }
    }

    /// <summary>
    /// Module-owned list. ConsumeStandard and OnBtn002_Click read entry 0 for the one-draw cost and
    /// entry 1 for the multi-draw count and cost, so it needs at least two entries.
    /// </summary>
    private List<ProtoLottery.LotteryOptionItem> optionItems
    {
        get
        {
			return ((LuckyDrawModule)Module).optionItems;
		}
    }

    #region 优化
    public WinningInfoTip WinningInfoComponent { get; private set; }
    #endregion

    public override void OnStart(object param = null)
    {
        // Without a panel response the module's previous data is kept and SetWinningInfo below
        // still reads it, so the module must already hold data. The option list is replaced, not
        // appended to.
        if (param != null && param is ProtoLottery.C0935_LotteryPanelRespMessage)
        {
            mServerData = param as ProtoLottery.C0935_LotteryPanelRespMessage;
            optionItems.Clear();
            optionItems.AddRange(mServerData.optionList);
        }


        SetWinningInfo(mServerData.winList);
    }
    #region 动画
    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.FADE_OUT_IN;
        }
    }
#endregion
    public override void OnOpenBegin()
    {

    }

    protected override void ManualAssembleUI()
    {
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, 20, null);
        // rankGrid is assigned in OnPostWidgetAssemble, so the base assembly has to run before
        // SetPrefab below.
        base.ManualAssembleUI();
        rewardPrefab = Module.LoadGameObject("turn_table_rewardItem");
        UITTRankItem item = Module.LoadGameObject("RankItem").EnsureComponent<UITTRankItem>();

        rankGrid.SetPrefab(item);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        EventDelegate.Add(StopAniToggle.onChange, OnStopAniToggle_Change);

        // Does nothing when rewardShape is null.
        Load3DCharacter(mServerData.rewardShape, rewardTexture);

        ConsumeStandard();
        // awardRoot is assembled before CreateReward parents the prize slots under it.
        awardRoot.AutoAssembleUI(false);
        CreateReward();
        Other();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (mTxChar != null)
        {
            // Releases the render-texture unit created by Load3DCharacter.
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
    }

    public override void OnStop(object param = null)
    {
        base.OnStop(param);
        // Clears the counter shared with UITTRankItem rows.
        rankIndex = 0;
        GetComponent<UIPanel>().Refresh();
        // The particle effect created in OnPostWidgetAssemble is stopped and terminated, and the
        // reference dropped.
        if(mEffect != null)
        {
            mEffect.Stop();
            mEffect.Terminate();
            mEffect = null;
        }
        // Clears the module's panel data, so the next OnStart needs a new panel response.
        this.mServerData = null;

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "freeOrderLabel":
                freeOrderLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Scroll":
                rankScroll = widget.widgetGo.GetComponent<UIScrollView>();
                break;
            case "Grid":
                rankGrid = widget as ContainerWidget;
                break;
            case "StopAniToggle":
                StopAniToggle = widget.widgetGo.GetComponent<UIToggle>();
                // Restores the toggle from the static isAni, so the last choice reappears when the
                // screen is rebuilt.
                StopAniToggle.value = isAni;
                break;
            case "AwardRoot":
                awardRoot = widget.widgetGo.EnsureComponent<ArrowSeeker>();
                break;
            case "timeLabel":
                timeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "FreeLabel":
                freeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "moreFreeLabel":
                mMoreFreeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "consumeNumLabel":
				consumeTypeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "consumeTypeSprite":
                consumeTypeSprite = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "titleLabel":
                titleLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "moreLabel":
                moreLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MyScoreLabel":
                MyScoreLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RankHint":
                notRankLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Button002":
                button002 = widget.widgetGo;
                break;
			case "MoreSprite":
				mMoreSprite = widget.widgetGo.GetComponent<UIIcon>();
				break;
			case "Button001":
				button001 = widget.widgetGo;
                break;
            case "effect":
                // Wraps the widget in a particle proxy attached to the panel, at unit scale, and
                // starts it.
                mEffect = new ParticleEffectProxy(widget.widgetGo);
                mEffect.SetAttachToPanel(true);
                mEffect.SetScale(1f);
                mEffect.Play("23323", false);
                break;
            case "rankList":
                mrankList = widget.widgetGo;
                break;
            // 优化
            case "WinningInfo":
                // Adds a new WinningInfoTip every time this widget is assembled.
                WinningInfoComponent = widget.widgetGo.AddComponent<WinningInfoTip>();
                WinningInfoComponent.Init();
                break;
            case "myRankLabel":
                myRankLabel = widget.GetComponent<UILabel>();
                break;
            case "rewardLabel":
				rewardLabel = widget.GetComponent<UILabel>();
                break;
			case "rewardTexture":
				rewardTexture = widget.GetComponent<UITexture>();
				break;
			case "RightPanel":
				mRightPanel = widget.widgetGo;
				break;
        }
    }

    public void Refresh()
    {
        // Re-enables the draw and close buttons after a spin and redraws the cost and info labels
        // from the current module data.
        isAniFinish = false;
        ConsumeStandard();
        Other();
    }

    public void SetWinningInfo(List<string> winInfos)
    {
        foreach (string info in winInfos)
        {
            // Each line is prefixed with an NGUI colour tag before being added to the tip.
            WinningInfoComponent.AddText("[524E66FF]" + info);
        }
    }

    /// <summary>
    /// 显示 时间 节日 积分等信息
    /// </summary>
    void Other()
    {
        titleLabel.text = ManualLangCommon.GetString(94117);
        timeLabel.text = string.Format("{0}: {1}",ManualLangCommon.GetString(866), mServerData.timeStr);
        // Shows remaining over daily free draws; for example, dayFreeTimes 2 and dayFreeMaxTimes 3
        // give "<label>:2/3".
        freeOrderLabel.text = string.Format("{0}:{1}/{2}", ManualLangCommon.GetString(51010), mServerData.dayFreeTimes, mServerData.dayFreeMaxTimes);
        MyScoreLabel.text = string.Format("{0}:{1}",ManualLangCommon.GetString(51014), mServerData.myScore);
        // The no-ranking hint is visible exactly when the server reports that ranking is
        // unsupported.
        notRankLabel.gameObject.SetActive(!mServerData.supportRank);

        // An empty rewardName leaves the label's previous text in place.
        if (!string.IsNullOrEmpty(mServerData.rewardName))
        {
            rewardLabel.text = string.Format("[524E66FF]" + ManualLangCommon.GetString(1000614), mServerData.rewardName);
        }
        // A rank of 0 is shown as localised text 1000613; any other value is printed as the
        // number.
        myRankLabel.text = string.Format(ManualLangCommon.GetString(1000615), (mServerData.myRank == 0 ? ManualLangCommon.GetString(1000613) : "" + mServerData.myRank));
    }

    /// <summary>
    /// 第一次进入时显示物品信息
    /// </summary>
    void ConsumeStandard()
    {
        // The optional Red child marks that free draws remain.
        Transform Rede = button001.transform.Find("Red");
        if (Rede != null)
        {
            Rede.gameObject.SetActive(mServerData.dayFreeTimes > 0);
        }
        // While free draws remain, the first button reads localised text 51012 and the cost icon
        // is hidden; the other labels keep their current text.
        if (mServerData.dayFreeTimes > 0)
        {
            button001.transform.GetComponentInChildren<UILabel>(true).text = ManualLangCommon.GetString(51012);
            freeLabel.gameObject.SetActive(true);
            consumeTypeSprite.gameObject.SetActive(false);
        }
        else
        {
            consumeTypeSprite.gameObject.SetActive(true);
            freeLabel.gameObject.SetActive(true);

            bool hasGoods = false;
            // Both labels use format 733 with the draw counts of options 0 and 1.
            freeLabel.text = string.Format(ManualLangCommon.GetString(733), optionItems[0].times);
            mMoreFreeLabel.text = string.Format(ManualLangCommon.GetString(733), optionItems[1].times);
            // Goods pay for the single draw only when the server sent consumeGoods, option 0
            // allows goods and the player owns at least one. The label then reads name, owned
            // count and "/1"; for example, 3 owned gives "<name>3/1".
            if (mServerData.consumeGoods != null && optionItems[0].useGoods)
            {
                int num = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(mServerData.consumeGoods.goodsId);
                if (num >=1)
                {
                    consumeTypeLabel.text = string.Format("{0}{1}/{2}", mServerData.consumeGoods.name, num, 1);
                    consumeTypeSprite.IconID = mServerData.consumeGoods.imageId;
                    hasGoods = true;
                }
            }

            // Otherwise the token cost is shown as name, "x" and amount; for example, a tokenValue
            // of 50 gives "<token name>x50".
            if (!hasGoods)
            {
                consumeTypeLabel.text = CommonTools.GetTokenTypeName(optionItems[0].tokenId) + "x" + optionItems[0].tokenValue;
				consumeTypeSprite.IconID = CommonTools.GetTokenTypeIcon(optionItems[0].tokenId);
            }
            // The multi-draw cost always uses option 1's token, never goods.
            moreLabel.text = CommonTools.GetTokenTypeName(optionItems[1].tokenId) + "x" + optionItems[1].tokenValue;
			mMoreSprite.IconID = CommonTools.GetTokenTypeIcon(optionItems[1].tokenId);
        }
    }

    internal void Lottery(ProtoLottery.C0939_LotteryPrepareRespMessage LotteryData)
    {

        // Any status other than 1 shows the server's info text and stops; an empty goodsIndex
        // stops silently.
        if (LotteryData.status != 1)
        {
            AlertHelper.Text(LotteryData.info);
            return;
        }
        if (LotteryData.goodsIndex.Count == 0)
        {
            return;
        }
        // The arrow is told to animate when the static toggle value is false, and not to when it
        // is true.
        awardRoot.isAni = !isAni;
        if (LotteryData.goodsIndex.Count == 1)
        {
            // Indices not present in RewardMap are dropped; if none are found, nothing spins and
            // SendLotteryDone is not sent.
            mDic = FindRewardItemByIndex(LotteryData.goodsIndex);
            foreach (var item in mDic)
            {
                awardRoot.SetContentImpl(item.Key);
                // When the wheel is not active in the hierarchy, no spin is played: the draw is
                // reported done at once and YieldAni never runs.
                if (awardRoot.gameObject.activeInHierarchy)
                {
                    awardRoot.Play(TruntableAinOnFinish);
                }
                else
                {
                    LuckyDrawModule.SendLotteryDone();
                }
            }
        }
        else
        {
            // With several hits every slot is kept in mDic for YieldAni, but only the last one
            // enumerated becomes the arrow's target.
            mDic = FindRewardItemByIndex(LotteryData.goodsIndex);
            int index = 1;
            foreach (var item in mDic)
            {
                if (index == mDic.Count)
                {
                    awardRoot.SetContentImpl(item.Key);
                    if (awardRoot.gameObject.activeInHierarchy)
                    {
                        awardRoot.Play(TruntableAinOnFinish);
                    }
                    else
                    {
                        LuckyDrawModule.SendLotteryDone();
                    }
                }
                index++;
            }
        }
    }
    private UIRenderPreviewModel mTxChar;
    void Load3DCharacter(ProtoCommon.ShapeItem item, UITexture texture)
    {
        if (item != null)
        {
            // Builds the preview from the shape's body id and parts; mTxChar stays null when item
            // is null.
            SpriteProtoData data = SpriteProtoData.Create(item.bipId.ToString(), item.items,false);

            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
            mTxChar.Enable();
            mTxChar.OnLoadReadyInvoke = ResReadyEvent;

            texture.mainTexture = mTxChar.texture;
            // Frames the model with orthographic size 2, lowers it by one unit and turns it -177
            // degrees around Y.
            RenderTextureUnit unit = RenderTextureMngr.Instance().Get(mTxChar.Name);
            unit.camera.orthographicSize = 2;
            mTxChar.model.transform.position += new Vector3(0, -1, 0);
            mTxChar.model.transform.rotation = Quaternion.Euler(new Vector3(0, -177, 0));
            mTxChar.ChangeView(data.bipResName, data.bodypartDic);

            // scale is a percentage with 0 meaning default; for example, 150 gives 1.5 and 0 gives
            // 1.
            if (item.scale == 0)
            {
                mScale = 1f;
            }
            else
            {
                mScale = item.scale / 100f;
            }
            // Applied now and again from ResReadyEvent once loading completes.
            if (mTxChar != null && mTxChar.model != null)
            {
                mTxChar.model.SetModelScale(mScale);
            }
        }
    }
    void ResReadyEvent()
    {
        if (mTxChar != null && mTxChar.model != null)
        {
            mTxChar.model.SetModelScale(mScale);
        }
    }

	ParticleEffectProxy mEffect;
    void TruntableAinOnFinish()
    {
        StopCoroutine("YieldAni");
        StartCoroutine(YieldAni());
    }

    IEnumerator YieldAni()
    {
        // Set before the waits, so the buttons and close stay blocked for the whole sequence and
        // afterwards until Refresh.
        isAniFinish = true;
        // With hit slots the sequence takes about one second: 0.5 s wait, arrow reset and slot
        // effects, another 0.5 s wait, then SendLotteryDone. Without hit slots it takes 0.5 s.
        yield return new WaitForSeconds(0.5f);
        if (mDic != null)
        {
            awardRoot.Reset();
            foreach (var item in mDic)
            {
                // Keys in mDic come from RewardMap, so this lookup finds a slot.
                UITTAwardItem uiItem = RewardMap[item.Key];
                uiItem.AnimationEffect();
            }
            mDic = null;
            yield return new WaitForSeconds(0.5f);
        }
        LuckyDrawModule.SendLotteryDone();
        
    }

    Dictionary<int, UITTAwardItem> FindRewardItem(List<int> goodids)
    {
        // Matches by goods id instead of index: every slot whose cell goods id equals any
        // requested id is collected, keyed by slot index.
        Dictionary<int, UITTAwardItem> map = new Dictionary<int, UITTAwardItem>(new Albenor.IntEqualityComparer());
        for (int i = 0; i < goodids.Count; i++)
        {
            var pair = RewardMap.GetEnumerator();
            while (pair.MoveNext())
            {
                if (pair.Current.Value.mCell.data.goodsId == goodids[i])
                {
                    map.Add(pair.Current.Key, pair.Current.Value);
                }
            }
        }
        return map;
    }

    Dictionary<int, UITTAwardItem> FindRewardItemByIndex(List<int> indexs)
    {
        // Uses the same comparer as RewardMap and keeps the server's index as the key.
        Dictionary<int, UITTAwardItem> map = new Dictionary<int, UITTAwardItem>(new Albenor.IntEqualityComparer());
        for (int i = 0; i < indexs.Count; i++)
        {
            if (RewardMap.ContainsKey(indexs[i]))
            {
                map.Add(indexs[i], RewardMap[indexs[i]]);
            }
        }
        return map;
    }

    void CreateReward()
    {
        RewardMap.Clear();
        // Slots sit on a circle of radius 140, with 360/count degrees between them, at angle
        // -degree*(i-0.5), truncated to whole units. With 8 items degree is 45: slot 0 at 22.5
        // degrees lands at (129, 53) and slot 1 at -22.5 lands at (129, -53), so indices run
        // clockwise. An empty goodsPool skips the loop.
        int radius = 140;
        float degree = 360f / mServerData.goodsPool.Count;
        for (int i = 0; i < mServerData.goodsPool.Count; i++)
        {
            GameObject item = NGUITools.AddChild(awardRoot.gameObject, rewardPrefab);
            // The GameObject name matches its RewardMap key.
            item.name = i.ToString();
            int x = (int)(radius * Mathf.Cos(-degree * (i - 0.5f) * Mathf.Deg2Rad));
            int y = (int)(radius * Mathf.Sin(-degree * (i - 0.5f) * Mathf.Deg2Rad));
            item.transform.localPosition = new Vector3(x, y, 0);
            // Slots are drawn at 80 percent size.
            item.transform.localScale = new Vector3(0.8f, 0.8f, 0);
            UITTAwardItem T = item.EnsureComponent<UITTAwardItem>();
            T.AutoAssembleUI(false);
            T.SetContentImpl(mServerData.goodsPool[i]);
            RewardMap.Add(i, T);
        }
    }

    bool OneCheckCanLucky()
    {
        // A free draw is always allowed. Otherwise at least one consumeGoods item is required;
        // without one, localised alert 402 is shown and false returned.
        if (mServerData.dayFreeTimes > 0)
        { 
            return true;
        }
        int num = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(mServerData.consumeGoods.goodsId);
        if (num > 0)
        {
            return true;
        }
        AlertHelper.Text(ManualLangCommon.GetString(402));
        return false;
    }
    string MyRankInfo(List<ProtoLottery.LotteryRewardItem> list)
    {
        foreach (var item in list)
        {
            if (item.roleInfo != null)
            {
                // Role ids are compared as strings against the local player's RoleId. The first
                // matching entry's rank is appended to format 1000616, and with no match text
                // 1000617 is returned.
                if (item.roleInfo.roleId.ToString() == RoleCharacter.GetInstance().RolePlayer.RoleId)
                {
                    return string.Format(ManualLangCommon.GetString(1000616) + item.rank);
                }
            }
        }
        return ManualLangCommon.GetString(1000617);
    }
    /// <summary>
    /// 打开奖励排行榜
    /// </summary>
    /// <param name="list">角色列表</param>
    public void OpenRewardPanel(List<ProtoLottery.LotteryRewardItem> list)
    {
		//判断如果和之前的排名有相同的且与之前的排名前的一样直接return 主要是针对黑名单屏蔽导致的显示错误
		bool isReturn = false;
		// isReturn is set when any new entry has the same rank as a cached entry but a different
		// role id. It is also set when the scan throws, for example on the first call while
		// mCachedata is null or when an entry has no roleInfo. Only then is the grid refilled and
		// the cache replaced. A list whose ranks map to the same roles as before, an empty list,
		// or one whose ranks match no cached rank leaves the grid unchanged.
		try
		{
			foreach (var item in list)
			{
				int rank = item.rank;
				foreach (var pitem in mCachedata)
				{
					if (rank == pitem.rank && item.roleInfo.roleId != pitem.roleInfo.roleId)
					{
						isReturn = true;
					}
				}
			}
		}catch
        {
			isReturn = true;
		}
        finally
        {
			if (isReturn)
			{
				// Reset so rows without role info number from 1 during SetContents.
				rankIndex = 0;
				rankGrid.SetContents(list.ToArray());
                rankGrid.container.Reposition();
				mCachedata = list;
			}
		}
   
    }

	/// <summary>
	/// 关闭扭蛋界面
	/// </summary>
    public void OnCloseBtn_Click()
    {
        // Ignored while the arrow reports isCheck or a spin has finished but Refresh has not run
        // yet.
        if (!awardRoot.isCheck && !isAniFinish)
        {
            try
            {
                if (CloseEvent != null)
                {
                    CloseEvent();
                }
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLuckyDraw.MODULE_ID, XBModuleDefine.DefineLuckyDraw.UI_MAIN, null);
            }
            finally
            {
                // isOpen is cleared even if CloseEvent or CloseUI throws.
                LuckyDrawModule.isOpen = false;
            }
        }
    }

	/// <summary>
	/// 抽取单次事件
	/// </summary>
    public void OnBtn001_Click()
    {
        // Starting a draw hides the ranking list first.
        if (mrankList.activeInHierarchy)
        {
            NGUITools.SetActive(mrankList.gameObject, false);
        }
        // A request is sent only when no spin is in progress or awaiting Refresh, and the arrow is
        // reset before it.
        if (!awardRoot.isCheck && !isAniFinish)
        {
            awardRoot.Reset();
            LuckyDrawModule.SendLotteryOne(mServerData.lotteryId);
        }
    }
	/// <summary>
	/// 指定抽取次数
	/// </summary>
    public void OnBtn002_Click()
    {
        if (mrankList.activeInHierarchy)
        {
            NGUITools.SetActive(mrankList.gameObject, false);
        }
        if (!awardRoot.isCheck && !isAniFinish)
        {
            awardRoot.Reset();
            // The draw count comes from option 1.
            LuckyDrawModule.SendLotteryMore(mServerData.lotteryId, optionItems[1].times);
        }
    }

    /// <summary>
    /// 规则。
    /// </summary>
    public void OnBtn003_Click()
    {
        if (mrankList.activeInHierarchy)
        {
            NGUITools.SetActive(mrankList.gameObject, false);
        }
        LuckyDrawModule.SendLotteryRule(mServerData.lotteryId);
    }
    /// <summary>
    /// 排名
    /// </summary>
    public void OnBtn004_Click()
    {
        if (mServerData.supportRank)
        { 
            // The reward request is sent each time, whether the list is being opened or closed.
            LuckyDrawModule.SendLotteryReward(mServerData.lotteryId);

            if (mrankList.activeInHierarchy)
            {
                NGUITools.SetActive(mrankList.gameObject, false);
            }
            else if (!mrankList.activeInHierarchy)
            {
                NGUITools.SetActive(mrankList.gameObject, true);
                // Opening starts from scale (1, 0.1, 1) and tweens to full size in 0.2 seconds.
                mrankList.transform.localScale = Vector3.right + Vector3.forward + Vector3.up * 0.1f;
                iTween.ScaleTo(mrankList, Vector3.one, 0.2f);
                return;
            }
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(734));
        }
    }
    /// <summary>
    /// 保留用
    /// </summary>
    public void OnBtn005_Click()
    {
    }
    /// <summary>
    /// 切换Toggle
    /// </summary>
    void OnStopAniToggle_Change()
    {
        // Saved in a static field, so every instance and later opening share it.
        isAni = StopAniToggle.value;
    }

    /// <summary>
    /// Shared with UITTRankItem, which increments it per row; reset in OpenRewardPanel before a
    /// refill and in OnStop.
    /// </summary>
    public static int rankIndex = 0;
}
