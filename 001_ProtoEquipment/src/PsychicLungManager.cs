/*
 * Drives a UI panel where a button sends a choice request to the game server, and the reply is
 * shown as an animated reveal of the goods and tokens it contains. UpdatePanelInfo must run first:
 * it stores the panel response that SetBtnsInfo reads on every later refresh. FlushResp starts the
 * five display animations and then takes one of two paths. With more than one goods, Update
 * reveals one cell every 0.2 s into the first table. Otherwise a coroutine slides in the single
 * result cell. Both paths end with a flip that narrows each non-new icon to zero width and swaps
 * in a token icon and count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoBase;
using ProtoCommon;
using ProtoGoodsCommon;
using ProtoSeance;
using ProtoShop;

/// <summary>
/// Panel controller; widget references arrive through OnPostWidgetAssemble before any handler uses
/// them, and the reveal runs on shared flags that Update reads every frame.
/// </summary>
public class LungPsychicUI : ASteinUIBase
{
    private Transform EffObjTrans1;
    private Transform EffObjTrans2;
    private Transform EffObjTrans3;
    private Transform EffObjTrans4;
    private Transform EffObjTrans5;
    private LungAnimation mEffecObj1Anim;
    private UITable itemTbl1;
    private UITable itemTbl2;
    private GameObject goodsTemplate;
    private GameObject EffCarmerObj;
    private GameObject addPsychicTenBtn;
    private GameObject BuyBtn;
    private GameObject cancleBtn;
    private GameObject addPsychicUI;
    private UILabel numLabel;

    /// <summary>
    /// Rest positions and scales of the five display transforms, indexed 0 to 4 in child-name
    /// order; OnLungAnimInoke restores them after the animations stop.
    /// </summary>
    private List<Vector3> EffObjPoss = new List<Vector3>();
    private List<Vector3> EffObjScale = new List<Vector3>();

    /// <summary>
    /// Replaced by the server's list on each result, or cleared when the result holds no goods.
    /// </summary>
    private List<GoodsBaseNumItem> rewardLists = new List<GoodsBaseNumItem>();
    private List<TokenTypeValueItem> tokens = new List<TokenTypeValueItem>();
    private List<int> clickEff = new List<int>();
    private ParticleEffectProxy mEffect;

    /// <summary>
    /// Index of the next goods to reveal; AddNewItem also uses it as the cell's name, which
    /// ShowItemTips parses back into an index.
    /// </summary>
    private int rewardCout = 0;
    private int tokenCount = 0;
    private bool startPlayAnim = false;
    /// <summary>
    /// Frame time gathered since the last reveal step; Update resets it to 0 after each 0.2 s step.
    /// </summary>
    private float delayTime;
    private bool AddSpeed;
    private bool startRotate = false;
    private bool startInverseAnim = false;
    /// <summary>
    /// X scale applied to flipping icons; it falls from 1 to 0 while IsBig is false, then climbs
    /// back to 1.
    /// </summary>
    private float inverseAnimScale = 1.0f;
    private bool IsBig = false;
    private GameObject trueLungObj;
    private GameObject jinWuBtnObj;
    private GameObject lungBtnObj;
    private GameObject tenBtnObj;
    private C0870_SeancePanelRespMessage seancePanelResp;
    private ItemCell mConsumeGoods;
    private ItemCell mZhengLongConsumeGoods;
    private UIIcon trueLungTokenIcon;
    private UILabel trueLungTokenNumLbl;
    /// <summary>
    /// Cells whose goods are not new; PlayInverseAnim swaps their icon and number for token values
    /// at the midpoint of the flip.
    /// </summary>
    private List<LungInverseAnim> playInverseAnimList = new List<LungInverseAnim>();
    public override string DefaultLayer {get{ return "main";}}
    public override string Displayer {get{ return "Main";}}

    public override void OnStart(object param = null)
    {
    }

    public override void OnOpenBegin()
    {

    }
    /// <summary>
    /// Subscribes to the end event of the first display animation; OnCloseComplete removes the same
    /// handler, so open and close must stay paired.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mEffecObj1Anim.OnLungAnimInvoke += OnLungAnimInoke;
        LoadNormalEff();
        trueLungObj.SetActive(false);

    }
    /// <summary>
    /// Clears the reveal flags so Update stops adding cells, and calls the animation-end handler
    /// directly so the display transforms return to rest even if their animations never finished.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        mEffecObj1Anim.OnLungAnimInvoke -= OnLungAnimInoke;
        trueLungObj.SetActive(false);
        playInverseAnimList.Clear();
        itemTbl1.DestroyChildren();
        itemTbl2.DestroyChildren();
        startInverseAnim = false;
        startPlayAnim = false;
        OnLungAnimInoke();
        itemTbl1.DestroyChildren();
        itemTbl2.DestroyChildren();
    }

    /// <summary>
    /// Releases the background particle effect created in the "bg" case; the null check makes
    /// repeated calls harmless.
    /// </summary>
    public override void OnStop(object param = null)
    {
        if (mEffect != null)
        {
            mEffect.Stop();
            mEffect.Terminate();
            mEffect = null;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    /// <summary>
    /// Routes each assembled widget by its GameObject name and caches the references that later
    /// handlers rely on.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "DisplayPanel":
                // The five display objects are looked up by child names "0" to "4"; only the first
                // gets the LungAnimation whose event signals the end of the sequence.
                EffObjTrans1 = widget.widgetGo.transform.Find("0");
                EffObjTrans2 = widget.widgetGo.transform.Find("1");
                EffObjTrans3 = widget.widgetGo.transform.Find("2");
                EffObjTrans4 = widget.widgetGo.transform.Find("3");
                EffObjTrans5 = widget.widgetGo.transform.Find("4");
                mEffecObj1Anim = EffObjTrans1.gameObject.EnsureComponent<LungAnimation>();
                EffObjPoss.Clear();
                EffObjPoss.Add(EffObjTrans1.localPosition);
                EffObjPoss.Add(EffObjTrans2.localPosition);
                EffObjPoss.Add(EffObjTrans3.localPosition);
                EffObjPoss.Add(EffObjTrans4.localPosition);
                EffObjPoss.Add(EffObjTrans5.localPosition);

                EffObjScale.Clear();
                EffObjScale.Add(EffObjTrans1.localScale);
                EffObjScale.Add(EffObjTrans2.localScale);
                EffObjScale.Add(EffObjTrans3.localScale);
                EffObjScale.Add(EffObjTrans4.localScale);
                EffObjScale.Add(EffObjTrans5.localScale);
                break;
            case "LungGoodsItem":
                goodsTemplate = widget.widgetGo;
                break;
            case "EffCamera":
                EffCarmerObj = widget.widgetGo;
                break;
            case "TrueLungItem":
                trueLungObj = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = ShowSingleItemTips;
                break;
            case "ItemList":
                itemTbl1 = (widget as SUIContainerWidget).container.mTable;

                break;
            case "ItemList2":
                itemTbl2 = (widget as SUIContainerWidget).container.mTable;
                break;
            case "jinwuTenBtn":
                jinWuBtnObj = widget.widgetGo;
                break;
            case "TrueLungBtn":
                lungBtnObj = widget.widgetGo;
                break;
            case "PsychicTenBtn":
                tenBtnObj = widget.widgetGo;
                break;
            case "tokenIcon":
                trueLungTokenIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "tokenNum":
                trueLungTokenNumLbl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "bg":
                mEffect = new ParticleEffectProxy(widget.widgetGo);
                mEffect.SetAttachToPanel(true);
                mEffect.SetScale(1);
                mEffect.Play(23451.ToString(), false);
                break;
            case "AddPsychicTenBtn":
                addPsychicTenBtn = widget.widgetGo;
                UIEventListener.Get(addPsychicTenBtn).onClick = ClickAddPsychicTenBtn; break;
            case "num":
                numLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CardBtn":
                UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) => { Module.ProcessCustomCommand(12, false); };
                break;
            case "Close":
                UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) => { SelfClose(null); };
                break;
            // Sends a function description request, message id 26, for the name "SEANCE_DETAIL".
            case "Help":
                UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) => {
                    C0026_FunctionDescReqMessage req = new C0026_FunctionDescReqMessage();
                    req.funcName = "SEANCE_DETAIL";
                    var notification = GameServerHelper.GetInstance().GetMessage(26);
                    notification.SetData(req);
                    GameServerHelper.GetInstance().SendMessage(notification);
                };
                break;
        }
    }

    /// <summary>
    /// Sends an empty buy-count request with message id 872; the C0872 reply type is the one
    /// UpdateSeanceCount reads.
    /// </summary>
    private void ClickAddPsychicTenBtn(object obj)
    {
        C0872_SeanceBuyNumReqMessage req = new C0872_SeanceBuyNumReqMessage();
        var notification = GameServerHelper.GetInstance().GetMessage(872);
        notification.SetData(req);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    private void ClickPsychicCancleBtn(object obj)
    {
        addPsychicUI.gameObject.SetActive(false);
    }

    private void LoadNormalEff()
    {

    }

    /// <summary>
    /// Handles a choice result. Rewards replace the previous lists, counters restart at zero, and
    /// the display animations restart. The count of goods then picks the multi-cell reveal or the
    /// single-cell path.
    /// </summary>
    public void FlushResp(object param)
    {
        var data = param as C0871_SeanceChoiceRespMessage;
        if (data.result)
        {
            // Builds the counter text as colour tag, localized text, a second colour and the
            // number; 3 gives "[00AA00]3" and 0 gives "[AA0000]0".
            numLabel.text = "[3B385E]" + ManualLangCommon.GetString(24183) + (data.num > 0 ? "[00AA00]" : "[AA0000]") + data.num;
        }
        if (data.rewardItems.goodses != null && data.rewardItems.goodses.Count > 0)
        {
            rewardLists = data.rewardItems.goodses;
        }
        else
        {
            rewardLists.Clear();
        }
        if (data.rewardItems.tokens != null && data.rewardItems.tokens.Count > 0)
        {
            tokens = data.rewardItems.tokens;

        }
        else
        {
            tokens.Clear();
        }
        rewardCout = 0;
        tokenCount = 0;
        // Exactly one goods, or none, keeps AddSpeed false and uses the single-cell path. Two or
        // more switch on the timed reveal in Update.
        if (data.rewardItems.goodses != null && data.rewardItems.goodses.Count > 1)
        {
            AddSpeed = true;
            startPlayAnim = true;
        }
        else
        {
            AddSpeed = false;
        }

        // Re-enables the Animation components first, because OnLungAnimInoke disables them when
        // the previous run ends.
        EffObjTrans1.GetComponent<Animation>().enabled = true;
        EffObjTrans2.GetComponent<Animation>().enabled = true;
        EffObjTrans3.GetComponent<Animation>().enabled = true;
        EffObjTrans4.GetComponent<Animation>().enabled = true;
        EffObjTrans5.GetComponent<Animation>().enabled = true;
        mEffecObj1Anim.Init();
        EffObjTrans1.GetComponent<Animation>().Play();
        EffObjTrans2.GetComponent<Animation>().Play();
        EffObjTrans3.GetComponent<Animation>().Play();
        EffObjTrans4.GetComponent<Animation>().Play();
        EffObjTrans5.GetComponent<Animation>().Play();

        // Reads seancePanelResp, so UpdatePanelInfo must already have stored a panel response.
        SetBtnsInfo();
        // The multi-cell path ends here; Update adds the cells and then starts the flip.
        if (AddSpeed)
        {
            return;
        }
        else
        {
            StartCoroutine(TweenPosEnd());
            if (rewardLists.Count > 0)
            {
                trueLungObj.transform.Find("Sprite").GetComponent<UISprite>().SetQuality(rewardLists[0].item.commonItem.qualityType);
                trueLungObj.transform.Find("icon").GetComponent<UIIcon>().IconID = rewardLists[0].item.commonItem.imageId;
                trueLungObj.transform.Find("num").GetComponent<UILabel>().text = rewardLists[0].num > 1 ? rewardLists[0].num.ToString() : string.Empty;
                trueLungObj.transform.Find("EFFECT").gameObject.SetGoodsEffect(rewardLists[0].item.commonItem.effectId);

                // A new goods shows its marker and opens tips on click. Any other goods joins the
                // flip list, so its icon later turns into its token icon and tokenNum.
                if (rewardLists[0].newGet)
                {
                    trueLungObj.transform.Find("newObj").gameObject.SetActive(true);
                }
                else
                {
                    trueLungObj.transform.Find("newObj").gameObject.SetActive(false);
                    LungInverseAnim anim = new LungInverseAnim();
                    anim.tr = trueLungObj.transform;
                    anim.tokenNum = rewardLists[0].tokenNum;
                    anim.tokenType = rewardLists[0].tokenType;
                    anim.iconSpt = trueLungObj.transform.Find("icon").gameObject;
                    anim.numLbl = trueLungObj.transform.Find("num").GetComponent<UILabel>();
                    playInverseAnimList.Add(anim);
                }
            }
            // Runs after the goods block, so when both lists hold entries the first token
            // overwrites the single cell, with quality 3 and its effect hidden.
            if (tokens.Count > 0)
            {
                trueLungObj.transform.Find("Sprite").GetComponent<UISprite>().SetQuality(3);
                trueLungObj.transform.Find("icon").GetComponent<UISprite>().SetTokenTypeSmallIcon(tokens[0].type);
                trueLungObj.transform.Find("num").GetComponent<UILabel>().text = tokens[0].num.ToString();
                trueLungObj.transform.Find("newObj").gameObject.SetActive(false);
                trueLungObj.transform.Find("EFFECT").gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Handler for the animation-end event, also called on close. It stops all five animations,
    /// restores the positions and scales captured at assembly, and disables the components so
    /// nothing moves them until FlushResp enables them again.
    /// </summary>
    private void OnLungAnimInoke()
    {
        EffObjTrans1.GetComponent<Animation>().Stop();
        EffObjTrans2.GetComponent<Animation>().Stop();
        EffObjTrans3.GetComponent<Animation>().Stop();
        EffObjTrans4.GetComponent<Animation>().Stop();
        EffObjTrans5.GetComponent<Animation>().Stop();
        EffObjTrans1.localPosition = EffObjPoss[0];
        EffObjTrans2.localPosition = EffObjPoss[1];
        EffObjTrans3.localPosition = EffObjPoss[2];
        EffObjTrans4.localPosition = EffObjPoss[3];
        EffObjTrans5.localPosition = EffObjPoss[4];
        EffObjTrans1.localScale = EffObjScale[0];
        EffObjTrans2.localScale = EffObjScale[1];
        EffObjTrans3.localScale = EffObjScale[2];
        EffObjTrans4.localScale = EffObjScale[3];
        EffObjTrans5.localScale = EffObjScale[4];
        EffObjTrans1.GetComponent<Animation>().enabled = false;
        EffObjTrans2.GetComponent<Animation>().enabled = false;
        EffObjTrans3.GetComponent<Animation>().enabled = false;
        EffObjTrans4.GetComponent<Animation>().enabled = false;
        EffObjTrans5.GetComponent<Animation>().enabled = false;
    }

    /// <summary>
    /// Performs two tasks each frame: it advances the flip whenever startInverseAnim is set, and it
    /// adds at most one reveal cell per 0.2 s while startPlayAnim is set.
    /// </summary>
    private void Update()
    {
        if (startInverseAnim)
        {
            PlayInverseAnim();
        }
        if (!startPlayAnim)
        {
            return;
        }
        delayTime += Time.deltaTime;
        // With 3 goods and 2 tokens, cells appear near 0.2, 0.4, 0.6, 0.8 and 1.0 s. The tick near
        // 1.2 s finds both lists exhausted and starts the flip.
        if (delayTime < 0.2)
        {
            return;
        }
        delayTime = 0;
        // All goods are revealed before any token.
        if (rewardLists.Count > rewardCout)
        {
            AddNewItem(rewardLists[rewardCout]);
            rewardCout++;
        }
        else if (tokens.Count > tokenCount)
        {
            AddToken(tokens[tokenCount]);
            tokenCount++;
        }
        else
        {
            // Starts the flip in its shrinking phase and ends the timed reveal.
            startInverseAnim = true;
            IsBig = false;
            startPlayAnim = false;
        }
    }

    /// <summary>
    /// Moves the scale by 3 per second. At 60 fps that is 0.05 per frame, so each half takes about
    /// 20 frames. Reaching 0 clamps the value and turns the phase around; reaching 1 clamps it and
    /// stops the flip.
    /// </summary>
    private void PlayInverseAnim()
    {
        if (IsBig)
        {
            inverseAnimScale += Time.deltaTime * 3;
            if (inverseAnimScale >= 1.0f)
            {
                inverseAnimScale = 1.0f;
                startInverseAnim = false;
            }
        }
        else
        {
            inverseAnimScale -= Time.deltaTime * 3;
            if (inverseAnimScale <= 0.0f)
            {
                inverseAnimScale = 0;
                IsBig = true;
            }
        }
        for (int i = 0; i < playInverseAnimList.Count; i++)
        {
            playInverseAnimList[i].iconSpt.transform.localScale = new Vector3(inverseAnimScale, 1.0f, 1.0f);
            // The clamp sets the value to exactly 0 on the turning frame, so the swap runs once
            // per flip while the icon has no width.
            if (inverseAnimScale == 0)
            {
                playInverseAnimList[i].numLbl.text = playInverseAnimList[i].tokenNum.ToString();
                playInverseAnimList[i].iconSpt.GetComponent<UIIcon>().IconID = CommonTools.GetTokenTypeIcon(playInverseAnimList[i].tokenType);
            }
        }
    }

    /// <summary>
    /// Single-cell path: waits for the display animations, then slides the result cell up from y
    /// -250 to -187 over 0.2 s, and starts the flip once the slide ends. AddSpeed is read again
    /// after the wait, so a multi-goods result that arrives within those 2.5 s keeps the single
    /// cell hidden.
    /// </summary>
    private IEnumerator TweenPosEnd()
    {
        yield return new WaitForSeconds(2.5f);
        if (!AddSpeed)
        {
            trueLungObj.SetActive(true);
            trueLungObj.transform.localPosition = new Vector3(-40, -250, 0f);
            TweenPosition.Begin(trueLungObj, 0.2f, new Vector3(-40, -187, 0f));

        }
        yield return new WaitForSeconds(0.2f);
        startInverseAnim = true;
        IsBig = false;
    }

    /// <summary>
    /// Adds one reveal cell named by rewardCout, which equals this goods' index because Update
    /// increments it only after the call. New goods get a tips click handler; all other goods join
    /// the flip list.
    /// </summary>
    private void AddNewItem(GoodsBaseNumItem _gitem)
    {
        var table = itemTbl1;
        var itemtr = table.AddItemToTable(goodsTemplate, rewardCout.ToString()).transform;
        LungInverseAnim anim = new LungInverseAnim();
        anim.tr = itemtr;
        anim.tokenNum = _gitem.tokenNum;
        anim.tokenType = _gitem.tokenType;
        anim.iconSpt = itemtr.Find("icon").gameObject;
        anim.numLbl = itemtr.Find("num").GetComponent<UILabel>();
        itemtr.Find("Sprite").GetComponent<UISprite>().SetQuality(_gitem.item.commonItem.qualityType);
        itemtr.Find("EFFECT").gameObject.SetGoodsEffect(_gitem.item.commonItem.effectId);
        anim.iconSpt.GetComponent<UIIcon>().IconID = _gitem.item.commonItem.imageId;
        anim.numLbl.text = _gitem.num > 1 ? _gitem.num.ToString() : string.Empty;
        if (_gitem.newGet)
        {
            itemtr.Find("newObj").gameObject.SetActive(true);
            UIEventListener.Get(itemtr.gameObject).onClick = ShowItemTips;
        }
        else
        {
            playInverseAnimList.Add(anim);
        }
        table.Reposition();
    }

    /// <summary>
    /// Opens tips for the single result cell only when a first reward exists and is new.
    /// </summary>
    private void ShowSingleItemTips(GameObject go)
    {
        if (rewardLists.Count <= 0 || !rewardLists[0].newGet)
        {
            return;
        }
        ItemCell cell = new ItemCell();
        cell.count = rewardLists[0].num;
        GoodsDataType type = (GoodsDataType)rewardLists[0].item.commonItem.type;
        ItemDataBase itemdata = ItemDataBase.CreateGoodsDataByType(type);
        itemdata.Init(rewardLists[0].item);
        cell.SetData(itemdata);
        TipsUtils.OpenTips(TipsSource.None, cell);
    }

    /// <summary>
    /// Recovers the reward index from the cell name that AddNewItem assigned, then builds an item
    /// cell of the matching goods type for the tips window.
    /// </summary>
    private void ShowItemTips(GameObject go)
    {
        int id = int.Parse(go.name);
        ItemCell cell = new ItemCell();
        cell.count = rewardLists[id].num;
        GoodsDataType type = (GoodsDataType)rewardLists[id].item.commonItem.type;
        ItemDataBase itemdata = ItemDataBase.CreateGoodsDataByType(type);
        itemdata.Init(rewardLists[id].item);
        cell.SetData(itemdata);
        TipsUtils.OpenTips(TipsSource.None, cell);
    }

    /// <summary>
    /// Token cells are named tokenCount + rewardCout. By then rewardCout equals the goods count, so
    /// with 3 goods the first token cell is named "3". Token cells get no click handler and do not
    /// flip.
    /// </summary>
    private void AddToken(TokenTypeValueItem _gitem)
    {
        var table = itemTbl1;
        var itemtr = table.AddItemToTable(goodsTemplate, (tokenCount + rewardCout).ToString()).transform;
        var tokenicon = itemtr.Find("icon").GetComponent<UIIcon>();
        tokenicon.IconID = CommonTools.GetTokenTypeIcon(_gitem.type);
        itemtr.Find("num").GetComponent<UILabel>().text = _gitem.num.ToString();
        table.Reposition();
    }

    /// <summary>
    /// Stores the panel response that SetBtnsInfo, and every later FlushResp, depend on, then
    /// refreshes the buttons and the counter.
    /// </summary>
    public void UpdatePanelInfo(object param)
    {
        seancePanelResp = param as C0870_SeancePanelRespMessage;
        SetBtnsInfo();
        numLabel.text = "[3B385E]" + ManualLangCommon.GetString(24183) + (seancePanelResp.num > 0 ? "[00AA00]" : "[AA0000]") + seancePanelResp.num.ToString();

    }

    /// <summary>
    /// Maps each expense entry to a button by type: 0 to lungBtnObj, 1 to tenBtnObj, 2 to
    /// jinWuBtnObj. Any other type is ignored. Only type 0 also sets the consume goods for
    /// OnClickConsume and the token cost shown beside it.
    /// </summary>
    private void SetBtnsInfo()
    {
        for (int i = 0; i < seancePanelResp.seanceExpendItem.Count; i++)
        {
            switch (seancePanelResp.seanceExpendItem[i].type)
            {
                case 0:
                    SetBtnInfo(lungBtnObj, seancePanelResp.seanceExpendItem[i].tokenItem);
                    if (seancePanelResp.seanceExpendItem[i].tokenItem.goodses.Count > 0)
                    {
                        mZhengLongConsumeGoods = CommonTools.GetItemCell(seancePanelResp.seanceExpendItem[i].tokenItem.goodses[0]);
                    }
                    if (seancePanelResp.seanceExpendItem[i].tokenItem.tokens.Count > 0)
                    {
                        trueLungTokenIcon.IconID = CommonTools.GetTokenTypeIcon(seancePanelResp.seanceExpendItem[i].tokenItem.tokens[0].type);
                        trueLungTokenNumLbl.text = seancePanelResp.seanceExpendItem[i].tokenItem.tokens[0].num.ToString();
                    }
                    else
                    {
                        trueLungTokenIcon.IconID = 0;
                        trueLungTokenNumLbl.text = string.Empty;
                    }
                    break;
                case 1:
                    SetBtnInfo(tenBtnObj, seancePanelResp.seanceExpendItem[i].tokenItem);
                    break;
                case 2:
                    SetBtnInfo(jinWuBtnObj, seancePanelResp.seanceExpendItem[i].tokenItem);
                    break;
            }
        }
    }

    /// <summary>
    /// Shows the goods cost when the player holds at least one of the first listed goods. Otherwise
    /// it shows the first token's small icon and amount, which needs a non-empty tokens list.
    /// </summary>
    private void SetBtnInfo(GameObject go, TokenAndGoodsItem item)
    {
        UIIcon icon = go.transform.Find("goodsIcon").GetComponent<UIIcon>();
        UISprite tokenicon = go.transform.Find("icon").GetComponent<UISprite>();
        UILabel num = go.transform.Find("num").GetComponent<UILabel>();
        UILabel attrLab = go.transform.Find("attrLabel").GetComponent<UILabel>();
        attrLab.text = ManualLangCommon.GetString(94082) + "x10";
        if (item.goodses.Count == 0 || RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(item.goodses[0].item.commonItem.goodsId) <= 0)
        {
            NGUITools.SetActive(tokenicon.gameObject, true);
            NGUITools.SetActive(icon.gameObject, false);
            num.text = item.tokens[0].num.ToString();
            tokenicon.spriteName = CommonTools.GetTokenTypeSmallIcon(item.tokens[0].type);
        }
        else
        {
            NGUITools.SetActive(tokenicon.gameObject, false);
            NGUITools.SetActive(icon.gameObject, true);
            var itemdata = item.goodses[0];
            mConsumeGoods = CommonTools.GetItemCell(itemdata);
            icon.IconID = itemdata.item.commonItem.imageId;
            num.text = CommonTools.GetConsumeTextForGoods(mConsumeGoods, false);
        }
    }


    /// <summary>
    /// Opens tips for the goods stored from a type-0 expense entry; that field stays unset until
    /// such an entry with goods has been processed.
    /// </summary>
    public void OnClickConsume()
    {
        TipsUtils.OpenTips(TipsSource.NPCShop, mZhengLongConsumeGoods);
    }

    /// <summary>
    /// Requests shop info, message id 470, for the shop id held by LungCardInfoManager.
    /// </summary>
    public void ShopBtnOnClick()
    {
        var req = new C0470_ShopInfoReqMessage();
        req.shopId = LungCardInfoManager.GetInstance().ShopId;
        var notification = GameServerHelper.GetInstance().GetMessage(470);
        notification.SetData(req);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void ShowOrHideCamera(bool show)
    {
    }

    /// <summary>
    /// On success, updates the counter with the same colour rule as FlushResp and shows the
    /// server's info text.
    /// </summary>
    public void UpdateSeanceCount(object param)
    {
        var data = param as C0872_SeanceBuyNumRespMessage;
        if (data.result)
        {
            numLabel.text = "[3B385E]" + ManualLangCommon.GetString(24183) + (data.num > 0 ? "[00AA00]" : "[AA0000]") + data.num;
            AlertHelper.Text(data.info, 3);
        }

    }

    /// <summary>
    /// The type values 0, 2 and 1 used by these three buttons match the mapping in SetBtnsInfo.
    /// </summary>
    public void LungBtnOnClick()
    {
        SendFlushInfoReq(0);
    }

    public void JinWuBtnOnClick()
    {
        SendFlushInfoReq(2);
    }

    public void PsyTenBtnOnClick()
    {
        SendFlushInfoReq(1);
    }

    /// <summary>
    /// Ignored while the timed reveal is running. Otherwise it hides and clears the previous result
    /// before sending choice request 871, so the cells from the next FlushResp start in empty
    /// tables.
    /// </summary>
    public void SendFlushInfoReq(int flushtype)
    {
        if (startPlayAnim || startRotate)
        {
            return;
        }
        trueLungObj.SetActive(false);
        playInverseAnimList.Clear();
        itemTbl1.DestroyChildren();
        itemTbl2.DestroyChildren();
        C0871_SeanceChoiceReqMessage req = new C0871_SeanceChoiceReqMessage();
        req.type = flushtype;
        var notification = GameServerHelper.GetInstance().GetMessage(871);
        notification.SetData(req);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
}

/// <summary>
/// One flip target: the icon object whose x scale animates, and the label and token values written
/// in at the flip's midpoint.
/// </summary>
public class LungInverseAnim
{
    public Transform tr;
    public GameObject iconSpt;
    public UILabel numLbl;
    public int tokenNum;
    public int tokenType;
}

/// <summary>
/// List cell that shows one attribute as its name, " +" and its formatted value. Null content
/// leaves the label unchanged.
/// </summary>
public class LungTipsAttrItem : ASUIItemBase
{
    private UILabel mNameLabel;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        mNameLabel = widget.widgetGo.GetComponent<UILabel>();
    }
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        AttriTypeValueItem attr = content as AttriTypeValueItem;
        mNameLabel.text = XBActorCommon.PropertyDefine.GetAttName(attr.attriType) + " +" + CommonTools.GetAttrValue(attr.attriType, attr.attriValue);
    }

}
