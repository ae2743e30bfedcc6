/*
 * Runs a word-order puzzle. The puzzle's characters are dealt onto grid cards in a scrambled
 * order, and the player swaps pairs of cards by clicking one card and then another, or by dragging
 * one card onto another. OnStart reads the puzzle data and builds the cards through
 * SetWordsContent. WordClick performs every swap, tweening both cards and swapping their entries
 * in cardObjs and posIndex, then calls ValidateCardIsComplete. When the order is solved, PlayRight
 * completes the quest or opens the game-over screen. If the countdown runs out first, the timer
 * handler opens the game-over screen with a success or failure result.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
public class QuestTransWordUI : ASteinUIBase
{
	UILabel countDownLbl;
	UIGrid wordListContainer;
	GameObject wordTemplate;
	/// <summary>
	/// Cards in grid order. cardObjs[i] is the card at position i, and its GameObject name is
	/// always kept equal to i, so click handlers recover the position with int.Parse(go.name).
	/// </summary>
	List<GameObject> cardObjs = null;
    /// <summary>
    /// posIndex[i] is the index in originalWords of the character shown at position i, so the
    /// puzzle is solved when posIndex[i] == i for every i. It is the same list object as the
    /// response's indexes, so swaps also change that list.
    /// </summary>
    List<int> posIndex = null;
    int gameid = 0;
    bool fromOrgan = false;
    OrganGame organGame;
    /// <summary>
    /// Set to false while a swap tween is running so that input is ignored until MoveEnd runs.
    /// </summary>
    bool canMove = true;
    SteinTimer mTimer;
    GameObject succSptObj;
    bool alwaysSucc = false;
    /// <summary>
    /// Grid position of the card picked as the first half of a swap, or -1 when no card is picked.
    /// </summary>
    int pressIndex = -1;
    string originalWords = string.Empty;
    /// <summary>
    /// Position of the picked card when it was picked. The other card in the swap tweens here,
    /// because the picked card may have been dragged away from its slot.
    /// </summary>
    Vector3 originalPos = Vector3.zero;
    /// <summary>
    /// spriteWidth and spriteHeight are a third of the template sprite's size and serve as the
    /// overlap distance for drag hit tests.
    /// </summary>
    int spriteWidth = 0;
    int spriteHeight = 0;
    GameObject dragObj = null;
    GameObject guideArrow;
    GameObject guideTips;
    bool playGuide = false;
    CausualGameInfo resp;
    private GameObject mBody;
    private UILabel mDes;
    private GameObject mCloseFulltBtn;
    private GameObject mEffer;
    public ParticleEffectProxy mLightEffect1;
    public ParticleEffectProxy mLightEffect;
    #region Life circle of UI
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            return;
        }
        // canMove is reset here so that a reopened panel does not stay locked by an unfinished
        // swap.
        canMove = true;
        resp = param as CausualGameInfo;
        posIndex = resp.mDetail.puzzleWordItem.indexes;
        gameid = resp.mDetail.id;
        fromOrgan = resp.mDetail.fromOrgan;
        organGame = resp.mOrgan;
        alwaysSucc = resp.mDetail.timeoutMeansSuccess;

        // Puzzles of up to 6 characters fit on one row. Longer puzzles use half the length per
        // line with integer division, so 10 characters give 5 per line and 9 give 4.
        if (resp.mDetail.puzzleWordItem.words.Length <= 6)
        {
            wordListContainer.maxPerLine = 6;
        }
        else
        {
            wordListContainer.maxPerLine = resp.mDetail.puzzleWordItem.words.Length /2;
        }
        originalWords = resp.mDetail.puzzleWordItem.words;
        mDes.text = resp.mDetail.puzzleWordItem.desc;

        SetWordsContent(resp.mDetail.puzzleWordItem.words, resp.mDetail.puzzleWordItem.indexes);
        if (resp.mDetail.countdown > 0)
        {
            if (mTimer == null)
            {
                mTimer = SteinTimer.GenerateCountDownTimer();
            }
            // Removing the handler before adding it keeps a reused timer from calling the handler
            // twice when OnStart runs again.
            mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
            mTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
            mTimer.StartTimer(resp.mDetail.countdown, 0f);
        }
        CommonTools.ShowOrHideUI(false);
        guideArrow.SetActive(false);

        PlayerGuideData data = PlayerGuideManager.GetInstance().GetPlayerGuide(2030, 1);
        // The guide arrow is shown only to roles whose level is at or below the value stored in
        // guide entry (2030, 1).
        if (data != null && RoleCharacter.GetInstance().RolePlayer.Level <= int.Parse(data.value))
        {
            playGuide = true;
        }
        else
        {
            playGuide = false;
        }
    }

	private void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType == SteinTimerEvent.UPDATE)
		{
			// paramArray[0] carries the remaining time, which is truncated to whole seconds for
			// display.
			countDownLbl.text = string.Format(ManualLangCommon.GetString(392), (int)paramArray[0]);
		}
		else if (eventType == SteinTimerEvent.TIMEOUT)
		{
            QuestGameOverStr questGameOverStr = new QuestGameOverStr();
            questGameOverStr.questId = gameid;
            questGameOverStr.fromOrgan = fromOrgan;
            questGameOverStr.organGame = organGame;
            // timeoutMeansSuccess picks between a success result (finishState 1) and a failure
            // result (finishState 0) for the same game-over screen.
            questGameOverStr.titleInfo = ManualLangCommon.GetString(alwaysSucc ? 68000 : 68004);
            questGameOverStr.tipsInfo = ManualLangCommon.GetString(alwaysSucc ? 68007 : 68003);
            questGameOverStr.finishState = alwaysSucc ? 1 : 0;
			Module.OpenUI(XBModuleDefine.DefineQuestSmallGames.UI_GameOver, questGameOverStr);
		}
	}

    private void SetWordsContent(string words,List<int> indexes)
    {
        int i = 0;
        cardObjs = new List<GameObject>();
        // Detaching a child lowers childCount, so index i stays at 0 and the loop keeps removing
        // the first child until the grid is empty.
        while (i < wordListContainer.gameObject.transform.childCount)
        {
            Transform child = wordListContainer.gameObject.transform.GetChild(i);
            if (child != null)
            {
                child.parent = null;
                GameObject.Destroy(child.gameObject);
            }
            else i++;
        }

        for (int index = 0; index < indexes.Count; index++)
        {
            GameObject go = UnityEngine.Object.Instantiate(wordTemplate);
            go.transform.parent = wordListContainer.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            // The name records the card's grid position and is rewritten on every swap.
            go.name = index.ToString();
            // The card at position index shows the character at words[indexes[index]].
            go.transform.Find("wordLbl").GetComponent<UILabel>().text = words.ToCharArray()[indexes[index]].ToString();
            go.transform.Find("select").gameObject.SetActive(false);

            UIEventListener.Get(go).onClick = WordClick;
            UIEventListener.Get(go).onDrag = WordDrag;
            UIEventListener.Get(go).onDragEnd = WordDragEnd;
            UIEventListener.Get(go).onDragStart = WordDragStart;

            cardObjs.Add(go);
        }
        spriteWidth = wordTemplate.transform.Find("Sprite").GetComponent<UISprite>().width / 3;
        spriteHeight = wordTemplate.transform.Find("Sprite").GetComponent<UISprite>().height / 3;
        // Cards that already start in their correct slot are locked by disabling their collider
        // and are marked with the "select" sprite.
        for (int index = 0; index < posIndex.Count; index++)
        {
            if (posIndex[index] == index)
            {
                cardObjs[posIndex[index]].GetComponent<BoxCollider>().enabled = false;
                cardObjs[posIndex[index]].transform.Find("select").gameObject.SetActive(true);
            }
        }
    }

    private void WordDragStart(GameObject go)
    {
        // Only one drag can run at a time, and no drag starts while a swap tween is running.
        if (!canMove || dragObj != null)
        {
            return;
        }
        dragObj = go;
        int index = int.Parse(go.name);
        // Dragging an unpicked card drops any earlier pick and makes the dragged card the first
        // half of the swap, which also records originalPos.
        if (pressIndex != index)
        {
            // If the last element in the play state, set to the normal state
            CancelSelectState();
            WordClick(go);
        }
    }

    private void WordDragEnd(GameObject go)
    {
        if (!canMove || go != dragObj || dragObj == null)
        {
            return;
        }

        // Dropping within the overlap distance of another card in both x and y treats that card as
        // the second click, so the swap runs and dragObj is cleared later in MoveEnd.
        for (int index = 0; index < cardObjs.Count; index++)
        {
            if (cardObjs[index] == go) continue;
            if (Mathf.Abs(go.transform.localPosition.x - cardObjs[index].transform.localPosition.x) <= spriteWidth)
            {
                if (Mathf.Abs(go.transform.localPosition.y - cardObjs[index].transform.localPosition.y) <= spriteHeight)
                {
                    WordClick(cardObjs[index]);
                    return;
                }
            }
        }
        // nothing to do, restore
        go.transform.localPosition = originalPos;
        dragObj = null;
    }

    private void WordDrag(GameObject go, Vector2 delta)
    {
        if (!canMove || go != dragObj)
        {
            return;
        }

        go.transform.localScale = Vector3.one;
        // The dragged card is drawn 10 panel depths above this panel so it stays on top of the
        // other cards.
        go.GetComponent<UIPanel>().depth = this.GetComponent<UIPanel>().depth + 10;
        go.transform.localPosition += new Vector3(delta.x, delta.y, 0);
        // The first other card within the overlap distance is enlarged as the drop target. Cards
        // checked before it are reset to normal scale, and the loop stops at the first hit.
        for (int index = 0; index < cardObjs.Count; index++)
        {
            if (cardObjs[index] == go) continue;
            if (Mathf.Abs(go.transform.localPosition.x - cardObjs[index].transform.localPosition.x) <= spriteWidth)
            {
                if (Mathf.Abs(go.transform.localPosition.y - cardObjs[index].transform.localPosition.y) <= spriteHeight)
                {
                    cardObjs[index].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                    return;
                }
            }
            cardObjs[index].transform.localScale = Vector3.one;
        }
    }

    public void CloseBtnOnClick()
    {
        SelfClose();
    }
    public void CloseFullOnClick()
    {
        // Cancelling the pending invoke keeps PlayRight from running a second time after the
        // 3-second delay.
        CancelInvoke("PlayRight");
        PlayRight();
    }
    private void WordClick(GameObject go)
    {
        if (!canMove)
        {
            return;
        }
        int index = int.Parse(go.name);
        // Clicking the card that is already picked drops the pick.
        if (index == pressIndex)
        {
            CancelSelectState();
            return;
        }
        // Wait the last animation end
        if (pressIndex != -1)
        {
            // in animation
            canMove = false;
            cardObjs[pressIndex].transform.Find("select").gameObject.SetActive(false);
            Vector3 srcPos = cardObjs[pressIndex].transform.localPosition;
            Vector3 dstPos = cardObjs[index].transform.localPosition;
            TweenPosition.Begin(cardObjs[pressIndex], 0.5f, dstPos).onFinished.Add(new EventDelegate(MoveEnd));
            TweenPosition.Begin(cardObjs[index], 0.5f, originalPos).onFinished.Add(new EventDelegate(MoveEnd));
            // Names, cardObjs entries and posIndex entries are all swapped together so that name,
            // list slot and character index keep matching.
            cardObjs[pressIndex].name = index.ToString();
            cardObjs[index].name = pressIndex.ToString();
            cardObjs[index].transform.localScale = Vector3.one;

            var tmpObj = cardObjs[pressIndex];
            cardObjs[pressIndex] = cardObjs[index];
            cardObjs[index] = tmpObj;
            tmpObj.transform.localScale = Vector3.one;
            // All three assignments set the panel depth of the two swapped cards back to one above
            // this panel, undoing the +10 used while dragging.
            tmpObj.GetComponent<UIPanel>().depth = this.GetComponent<UIPanel>().depth + 1;
            cardObjs[index].GetComponent<UIPanel>().depth = this.GetComponent<UIPanel>().depth + 1;
            cardObjs[pressIndex].GetComponent<UIPanel>().depth = this.GetComponent<UIPanel>().depth + 1;

            var tmpIndex = posIndex[pressIndex];
            posIndex[pressIndex] = posIndex[index];
            posIndex[index] = tmpIndex;

            pressIndex = -1;
            ValidateCardIsComplete();
        }
        else
        {
            // No animation, select first element
            pressIndex = index;
            // The picked card is enlarged, and originalPos stores where it sits so the other card
            // can take its place.
            cardObjs[pressIndex].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            originalPos = go.transform.localPosition;
        }
    }

    private void CancelSelectState()
    {
        // Does nothing when no card is picked. Otherwise it hides the picked card's "select"
        // marker and clears the pick.
        if (pressIndex < 0 || pressIndex >= cardObjs.Count)
        {
            return;
        }
        cardObjs[pressIndex].transform.Find("select").gameObject.SetActive(false);
        pressIndex = -1;
    }

    private void MoveEnd()
    {
        // Dragging and clicking are unlocked here. The guide arrow is redrawn so that it points at
        // the next wrong slot after each swap.
        canMove = true;
        dragObj = null;
        if (playGuide)
        {
            ShowPlayerGuide();
        }
    }

    private void ValidateCardIsComplete()
    {
        // In the unsolved branch, i is set back to 0 on every pass, so after the loop it holds 0
        // or 1. With two or more cards the method therefore returns at the check below.
        int i = 0;
        if (!WordsIsRight())
        {
            for (int index = 0; index < posIndex.Count; index++)
            {
                i = 0;
                // Cards in a wrong slot become movable again. Cards in their own slot are locked,
                // marked and given effect 26015.
                if (posIndex[index] != index)
                {
                    cardObjs[posIndex[index]].GetComponent<BoxCollider>().enabled = true;
                    cardObjs[posIndex[index]].transform.Find("select").gameObject.SetActive(false);
                }
                else
                {
                    i++;
                    cardObjs[posIndex[index]].GetComponent<BoxCollider>().enabled = false;
                    cardObjs[posIndex[index]].transform.Find("select").gameObject.SetActive(true);
                    SetPaiEffer("26015", cardObjs[posIndex[index]].transform.gameObject);
                }
            }
            if (i < posIndex.Count)
            {
                return;
            }
           
        }
        // Solved: every card is locked and marked, the completion effect plays, and the countdown
        // handler is removed so a late timeout cannot open a failure screen.
        for (int index = 0; index < posIndex.Count; index++)
        {

            cardObjs[posIndex[index]].GetComponent<BoxCollider>().enabled = false;
            cardObjs[posIndex[index]].transform.Find("select").gameObject.SetActive(true);
        }
        SetOverEffer("26016", mEffer);
        if (mTimer != null)
            mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
        // The result is shown after 3 seconds unless the CloseFulltBtn shown below calls
        // CloseFullOnClick first.
        Invoke("PlayRight", 3);
        mBody.SetActive(false);
        mCloseFulltBtn.SetActive(true);
    }
    public void PlayRight()
    {
        // With closeEndUI set, the quest is completed directly. Otherwise the game-over screen
        // opens after a one-second wait.
        if (resp.mDetail.closeEndUI)
        {
            CommonTools.SendCompleteQuest(gameid, organGame, true, true);
        }
        else
        {
            StartCoroutine(TimeAnim1());
        }
    }
    IEnumerator TimeAnim1()
    {
        yield return new WaitForSeconds(1);
        // alwaysSucc is forced to true, so this screen always reports success with finishState 1
        // and title 68000.
        alwaysSucc = true;
        QuestGameOverStr str = new QuestGameOverStr();
        str.questId = gameid;
        str.fromOrgan = fromOrgan;
        str.organGame = organGame;
        str.titleInfo = ManualLangCommon.GetString(alwaysSucc ? 68000 : 68001);
        str.finishState = alwaysSucc ? 1 : 0;
        str.tipsInfo = ManualLangCommon.GetString(99108);
        Module.OpenUI(XBModuleDefine.DefineQuestSmallGames.UI_GameOver, str);
    }
    public void SetPaiEffer(string tx, GameObject effer)
    {
        // Only one position effect exists at a time. Each call ends the previous effect, so when
        // several cards are correct only the last one keeps effect 26015.
        if (mLightEffect1 != null)
        {
            mLightEffect1.Terminate();
            mLightEffect1 = null;
        }

        if (mLightEffect1 == null)
        {
            mLightEffect1 = new ParticleEffectProxy(effer);
        }

        mLightEffect1.SetAttachToPanel(true);
        mLightEffect1.SetScale(1.0f);
        mLightEffect1.Play(tx);
    }
    public void SetOverEffer(string tx, GameObject effer)
    {
        // Follows the same pattern as SetPaiEffer, but uses its own proxy so the completion effect
        // does not end the position effect.
        if (mLightEffect != null)
        {
            mLightEffect.Terminate();
            mLightEffect = null;
        }

        if (mLightEffect == null)
        {
            mLightEffect = new ParticleEffectProxy(effer);
        }

        mLightEffect.SetAttachToPanel(true);
        mLightEffect.SetScale(1.0f);
        mLightEffect.Play(tx);
    }
    private bool WordsIsRight()
    {
        var stitchWords = string.Empty;
        // Builds the string in the current grid order. With posIndex [1,0] and "AB" it builds
        // "BA", which does not match. Duplicate characters can match even when posIndex is not in
        // order.
        for (int index = 0; index < posIndex.Count; index++)
        {
            stitchWords += originalWords.ToCharArray()[posIndex[index]];
        }
        if (stitchWords.Equals(originalWords))
        {
            return true;
        }
        return false;
    }

    IEnumerator RotateSuccSpt()
    {
        // Runs 10 steps 0.03 seconds apart. Each step turns the sprite 3 degrees clockwise,
        // shrinks it by 0.4 on each axis and moves it 25.5 units right, for 30 degrees and 255
        // units in total.
        for (int i = 0; i < 10; i++)
        {
            Vector3 vec = succSptObj.transform.localEulerAngles;
            succSptObj.transform.localRotation = Quaternion.Euler(vec - new Vector3(0, 0, 3));
            succSptObj.transform.localScale -= Vector3.one * 0.4f;
            succSptObj.transform.localPosition += new Vector3(25.5f, 0f, 0f);
            yield return new WaitForSeconds(0.03f);
        }
        yield return null;
    }

    private void HandOnQuestCompleteEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.TIMEOUT)
            SendCompleteQuest();
    }

    private void SendCompleteQuest()
    {
        // Sends request 1734 carrying the game id, then closes the panel.
        ProtoCasualGames.C1734_CasualGamesCompleteReqMessage data = new ProtoCasualGames.C1734_CasualGamesCompleteReqMessage();
        data.id = gameid;
        var message = GameServerHelper.GetInstance().GetMessage(1734);
        message.SetData(data);
        GameServerHelper.GetInstance().SendMessage(message);
        SelfClose();
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        
        // The grid must lay out the new cards before ShowPlayerGuide reads their localPosition.
        wordListContainer.Reposition();
        if (playGuide)
        {
            guideTips.SetActive(true);
            ShowPlayerGuide();
        }
    }

    int guideStartPosIndex = 0;
    int guideEndPosIndex = 0;
    private void ShowPlayerGuide()
    {
        // The target slot is the first position holding a wrong character. If every slot is
        // correct, the values from the previous call are kept.
        for (int i = 0; i < posIndex.Count; i++)
        {
            if (posIndex[i] != i)
            {
                guideEndPosIndex = i;
                break;
            }
        }
        // The start slot is the position that currently holds the character belonging to the
        // target. For posIndex [2,0,1], the target is 0 and the start is 1.
        for (int i = 0; i < posIndex.Count; i++)
        {
            if (posIndex[i] == guideEndPosIndex)
            {
                guideStartPosIndex = i;
                break;
            }
        }
        GameObject startObj = cardObjs[guideStartPosIndex];
        GameObject endObj = cardObjs[guideEndPosIndex];
        guideArrow.transform.localPosition = startObj.transform.localPosition;
        guideArrow.SetActive(true);
        TweenPosition tempTween = TweenPosition.Begin(guideArrow, 2f, endObj.transform.localPosition);
        tempTween.from = startObj.transform.localPosition;
        tempTween.to = endObj.transform.localPosition;
        // The arrow repeats its 2-second move from the start card to the target card until it is
        // hidden or moved again.
        tempTween.style = UITweener.Style.Loop;
    }
    #endregion

    #region 组装UI
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Maps named child widgets to fields by GameObject name. OnStart and SetWordsContent rely
        // on these fields being set before they run.
        switch (widget.widgetGo.name)
        {
            case "countNum":
                countDownLbl = (widget as SUILableWidget).lable;
                break;
            case "WordList":
                wordListContainer = widget.widgetGo.GetComponent<UIGrid>();
                break;
            case "QuestWordItem":
                wordTemplate = widget.widgetGo;
                break;
            case "succSpt":
                succSptObj = widget.widgetGo;
                break;
            case "GuideArrow":
                guideArrow = widget.widgetGo;
                break;
            case "guideTips":
                guideTips = widget.widgetGo;
                break;
            case "des":
                mDes = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Body":
                mBody = widget.widgetGo;
                break;
            case "CloseFulltBtn":
                mCloseFulltBtn = widget.widgetGo;
                break;
            case "Effer":
                mEffer = widget.widgetGo;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    #endregion

    #region rewrite father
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

    public override void OnStop(object param = null)
    {
        // Shows the UI that OnStart hid with ShowOrHideUI(false).
        CommonTools.ShowOrHideUI(true);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Removing the handler stops a running countdown from opening the game-over screen after
        // the panel has closed.
        if (mTimer != null)
            mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
    }
    #endregion
}
