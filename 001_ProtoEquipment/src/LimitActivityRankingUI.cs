/*
 * Shows a token ranking panel containing the ranked rows, the first-place reward goods and a 3D
 * preview of that reward's look, the player's own points and rank, and a popup with the reward
 * tiers. OnStart keeps the detail message, ManualAssembleUI assigns the row and goods prefabs, and
 * OnOpenComplete fills everything in from the message. The reward button sends a reward-info
 * request, and GoodsItemShow fills the popup's three tier containers from a reward-info reply.
 * Load3DCharacter creates the preview model, and ResReadyEvent scales it again once its resources
 * are ready.
 */
using Ionic.Zlib;
using ProtoCommon;
using ProtoMarket;
using Albenor.Commons.Network;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class LimitActivityRankingUI : ASteinUIBase
{
    private WrapContainerWidget mContain;
    private UILabel mGold;
    private UILabel mTime;
    private UILabel mName;
    private UILabel mColName;
    private UILabel mLabel;
    private UILabel mRankingPrizeOne;
    private UILabel mRankingPrizeTwo;
    private UILabel mRankingPrizeThree;
    private UILabel mMyIntegral;
    private UILabel mMyRanking;
    private UIButton mRewardRankingBtn;
    private GameObject mAwardUI;
    private GameObject mRewardTexture;
    private ContainerWidget mPrizeContain;
    private ContainerWidget mPrizeOneContain;
    private ContainerWidget mPrizeTwoContain;
    private ContainerWidget mPrizeThreeContain;
    /// <summary>
    /// Scale applied to the preview model. It is 1 unless the shape gives a non-zero scale in
    /// hundredths.
    /// </summary>
    private float mScale = 1f;
    /// <summary>
    /// Detail message from OnStart. Every fill step and request reads it.
    /// </summary>
    private C2880_TokenRankDetailRespMessage mMsg2880;
    /// <summary>
    /// Preview unit created by Load3DCharacter. It stays null when the message has no shape.
    /// </summary>
    private UIRenderPreviewModel mTxChar;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "RankingTable":
                this.mContain = widget as WrapContainerWidget;
                break;
            case "Time":
                this.mTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "AwardUI":
                this.mAwardUI = widget.widgetGo;
                break;
            case "rewardTexture":
                this.mRewardTexture = widget.widgetGo;
                break;
            case "PrizeTable":
                this.mPrizeContain = widget as ContainerWidget;
                break;
            case "name":
                this.mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ColName":
                this.mColName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Label":
                this.mLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RewardRankingBtn":
                // This widget gets a click handler instead of being stored in a field.
                UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OpenRewardRankingUI);
                break;
            case "PrizeTableOne":
                this.mPrizeOneContain = widget as ContainerWidget;
                break;
            case "PrizeTableTwo":
                this.mPrizeTwoContain = widget as ContainerWidget;
                break;
            case "PrizeTableThree":
                this.mPrizeThreeContain = widget as ContainerWidget;
                break;
            case "RankingPrizeOne":
                this.mRankingPrizeOne = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RankingPrizeTwo":
                this.mRankingPrizeTwo = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RankingPrizeThree":
                this.mRankingPrizeThree = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MyIntegral":
                this.mMyIntegral = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MyRanking":
                this.mMyRanking = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    /// <summary>
    /// Same mapping as the other limit-activity panels: no message gives 1, types 0, 2, 4 and 5
    /// have their own values, and any other type gives 60.
    /// </summary>
    public int ParentUIIndex
    {
        get
        {
            if ((this.mMsg2880 == null) || (this.mMsg2880.baseItem == null))
            {
                return 1;
            }
            switch (this.mMsg2880.baseItem.panelType)
            {
                case 0:
                    return 1;

                case 2:
                    return 0;

                case 3:
                    return 60;

                case 4:
                    return 3;

                case 5:
                    return 70;
            }
            return 60;
        }
    }

    public override int[] BackBgUI =>
        new int[] { 0x48, this.ParentUIIndex };

    public override string DefaultLayer =>
        "main";

    public override string Displayer =>
        "Main";

    public override void OnStart(object param = null)
    {
        this.mMsg2880 = param as C2880_TokenRankDetailRespMessage;
    }

    public override void OnStop(object param = null)
    {
    }

    public override void OnOpenBegin()
    {
    }

    /// <summary>
    /// Both prefabs are set once here. OnOpenComplete only changes the contents.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        GameObject prefab = base.Module.LoadGameObject("RankingTmp");
        RankingTmp tmp = SteinGeneralUtils.EnsureComponent<RankingTmp>(prefab);
        this.mContain.SetPrefab(tmp);
        GameObject obj3 = base.Module.LoadGameObject("LIMIT_GOODS_ITEM");
        LimitActivityGoods goods = SteinGeneralUtils.EnsureComponent<LimitActivityGoods>(obj3);
        this.mPrizeContain.SetPrefab(goods);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Each rank item becomes one RankingTmp row.
        this.mContain.SetContents(this.mMsg2880.rankItems.ToArray(), -1);
        this.mContain.container.Reposition();
        List<ItemCell> list = CommonTools.GetItemCell(this.mMsg2880.topOneReward.tokenAndGoodsItem);
        this.mPrizeContain.SetContents(list.ToArray(), -1);
        this.mPrizeContain.container.Reposition();
        this.mColName.text = string.Format(ManualLangCommon.GetString(0x17003), this.mMsg2880.colName);
        this.mTime.text = this.mMsg2880.baseItem.times;
        // Own points are the column-name text followed by the token count. Own rank is a fixed
        // text followed by the rank number.
        this.mMyIntegral.text = string.Format(ManualLangCommon.GetString(0x17002), this.mMsg2880.colName) + this.mMsg2880.selfToken.ToString();
        this.mMyRanking.text = ManualLangCommon.GetString(0xcf12) + this.mMsg2880.selfRank.ToString();
        this.mName.text = this.mMsg2880.topOneRewardName;
        // The preview is drawn into the UITexture on the rewardTexture widget.
        this.Load3DCharacter(this.mMsg2880.roleOutward, this.mRewardTexture.GetComponent<UITexture>());
    }

    /// <summary>
    /// Requests the reward tiers for this market. GoodsItemShow takes a
    /// C2881_TokenRankRewardInfoRespMessage.
    /// </summary>
    private void OpenRewardRankingUI(object obj)
    {
        C2881_TokenRankRewardInfoReqMessage data = new C2881_TokenRankRewardInfoReqMessage {
            marketId = this.mMsg2880.baseItem.marketId
        };
        Notification message = GameServerHelper.GetInstance().GetMessage(0xb41);
        message.SetData<C2881_TokenRankRewardInfoReqMessage>(data);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// Reapplies mScale once the preview reports its resources ready, so the scale also holds after
    /// loading completes.
    /// </summary>
    private void ResReadyEvent()
    {
        if ((this.mTxChar != null) && (this.mTxChar.model != null))
        {
            this.mTxChar.model.SetModelScale(this.mScale);
        }
    }

    /// <summary>
    /// A null shape shows no preview. Otherwise this builds sprite data from the bip id and parts,
    /// registers a preview unit and binds its texture. It sets the render camera's orthographic
    /// size to 2, moves the model down 1 unit and turns it to -177 degrees about Y, then applies
    /// the body parts and the scale.
    /// </summary>
    private void Load3DCharacter(ShapeItem item, UITexture texture)
    {
        if (item != null)
        {
            SpriteProtoData spriteData = SpriteProtoData.Create(item.bipId.ToString(), item.items, false);
            this.mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteData);
            this.mTxChar.Enable();
            this.mTxChar.OnLoadReadyInvoke = new SteinSimpleDele(this.ResReadyEvent);
            texture.mainTexture = this.mTxChar.texture;
            RenderTextureUnit unit = RenderTextureMngr.Instance().Get(this.mTxChar.Name);
            unit.camera.orthographicSize = 2f;
            this.mTxChar.model.transform.position += new Vector3(0f, -1f, 0f);
            this.mTxChar.model.transform.rotation = Quaternion.Euler(new Vector3(0f, -177f, 0f));
            this.mTxChar.ChangeView(spriteData.bipResName, spriteData.bodypartDic);
            // A scale of 0 means full size. Other values are hundredths, so 150 gives 1.5.
            if (item.scale == 0)
            {
                this.mScale = 1f;
            }
            else
            {
                this.mScale = ((float) item.scale) / 100f;
            }
            if ((this.mTxChar != null) && (this.mTxChar.model != null))
            {
                this.mTxChar.model.SetModelScale(this.mScale);
            }
        }
    }

    /// <summary>
    /// Opens the reward popup and fills three tiers, in order, from the first three rewardItems.
    /// The reply must hold at least three entries, or the indexing throws. The footer text is
    /// formatted with rankTop3Point.
    /// </summary>
    public void GoodsItemShow(object param)
    {
        C2881_TokenRankRewardInfoRespMessage message = param as C2881_TokenRankRewardInfoRespMessage;
        NGUITools.SetActive(this.mAwardUI, true);
        this.InstanceGoodsInfo(message.rewardItems[0], this.mPrizeOneContain, this.mRankingPrizeOne);
        this.InstanceGoodsInfo(message.rewardItems[1], this.mPrizeTwoContain, this.mRankingPrizeTwo);
        this.InstanceGoodsInfo(message.rewardItems[2], this.mPrizeThreeContain, this.mRankingPrizeThree);
        this.mLabel.text = string.Format(ManualLangCommon.GetString(0xc3bd), message.rankTop3Point);
    }

    /// <summary>
    /// Sets the goods prefab on every call, then fills the container. The label gets the rank
    /// range, so rankMin 4 and rankMax 10 give "4-10".
    /// </summary>
    private void InstanceGoodsInfo(TokenRankRewardItem item, ContainerWidget Contain, UILabel rankLabel)
    {
        GameObject prefab = base.Module.LoadGameObject("LIMIT_GOODS_ITEM");
        LimitActivityGoods goods = SteinGeneralUtils.EnsureComponent<LimitActivityGoods>(prefab);
        Contain.SetPrefab(goods);
        List<ItemCell> list = CommonTools.GetItemCell(item.tokenAndGoodsItem);
        Contain.SetContents(list.ToArray(), -1);
        Contain.container.Reposition();
        rankLabel.text = string.Format(ManualLangCommon.GetString(0x1676a), item.rankMin + "-" + item.rankMax);
    }

    /// <summary>
    /// Hides the popup that GoodsItemShow shows.
    /// </summary>
    public void CloseRewardRankingUI()
    {
        NGUITools.SetActive(this.mAwardUI, false);
    }

    /// <summary>
    /// Requests the market introduction for this panel's market.
    /// </summary>
    public void OpenRuleUI()
    {
        C2813_MarketIntroduceReqMessage data = new C2813_MarketIntroduceReqMessage {
            marketId = this.mMsg2880.baseItem.marketId
        };
        Notification message = GameServerHelper.GetInstance().GetMessage(0xafd);
        message.SetData<C2813_MarketIntroduceReqMessage>(data);
        GameServerHelper.GetInstance().SendMessage(message);
    }
}
