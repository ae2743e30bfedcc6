/*
 * Runs a one-stroke puzzle: nodes come from the game info with positions and neighbor lists, each
 * edge is drawn once as a dark base line, and the player must trace every edge exactly once by
 * clicking adjacent nodes. mOriLinkDic keeps the full edge set, while mLinkDic loses each edge as
 * it is drawn; when every list in mLinkDic is empty, the puzzle is complete. GameLigatureItem
 * forwards node clicks to TrySelectNode, and Son marks player-drawn lines so a reset can destroy
 * them by broadcast. On completion, the game either sends quest completion directly or opens the
 * game-over screen, depending on closeEndUI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoCasualGames;

public class QuestGameLigature : ASteinUIBase
{
    private ContainerWidget mPlan;
    private Transform mLinePlan;
    private GameObject mCloseBtn;
    public Transform[] tr;
    private int gameid;
    private bool fromOrgan;
    private OrganGame organGame;
    private bool alwaysSucc = false;

    private GameObject reset;

    /// <summary>
    /// Maps node id to local position; used for both ends of every segment and as the guide arrow's
    /// target.
    /// </summary>
    Dictionary<int, Vector3> data = new Dictionary<int, Vector3>();
    private UISprite mSetP;
    private GameObject m_Line;
    private GameObject mGuideArrow;

    private GameObject meffer;
    private GameObject mbox;
    CausualGameInfo resp;
    private SteinTimer mTimer;
    private UILabel countDownLbl;

    /// <summary>
    /// Full adjacency built from the node list, used to draw the base lines and to tell an edge
    /// already drawn from one that never existed.
    /// </summary>
    Dictionary<int, List<int>> mOriLinkDic = new Dictionary<int, List<int>>();
    /// <summary>
    /// Adjacency of edges not yet drawn; each successful move removes its edge in both directions.
    /// </summary>
    Dictionary<int, List<int>> mLinkDic = new Dictionary<int, List<int>>();

    /// <summary>
    /// The current end of the stroke, or -1 while no start node has been chosen.
    /// </summary>
    private int mCurSelectNodeId = -1;
    private bool mHasGuide;
    public ParticleEffectProxy mLightEffect;

    public override void OnStart(object param = null)
    {
        mHasGuide = false;
        mHasGuide = true;
        // Hides the other UI while the game runs; OnCloseComplete shows it again.
        CommonTools.ShowOrHideUI(false);
        resp = param as CausualGameInfo;
        alwaysSucc = resp.mDetail.timeoutMeansSuccess;
        gameid = resp.mDetail.id;
        fromOrgan = resp.mDetail.fromOrgan;
        organGame = resp.mOrgan;
        mSetP.spriteName = resp.mDetail.oneStrokeItem.bgImageId;
        mSetP.MakePixelPerfect();
        // data is not cleared here, so node ids must be unique; Dictionary.Add throws on a
        // repeated id.
        for (int i = 0; i < resp.mDetail.oneStrokeItem.nodeList.Count; i++)
        {
            data.Add(resp.mDetail.oneStrokeItem.nodeList[i].id
                , new Vector3(resp.mDetail.oneStrokeItem.nodeList[i].x, resp.mDetail.oneStrokeItem.nodeList[i].y, 0));
        }

        SetCollEct();

        countDownLbl.text = string.Empty;
    }
    /// <summary>
    /// TIME_UPDATE shows paramArray[0], truncated to an int, through format string 392. TIME_OVER
    /// clears alwaysSucc before building the result, so the title is string 68001, finishState is 0
    /// and the tip is 68003.
    /// </summary>
    private void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.TIME_UPDATE)
        {
            countDownLbl.text = (string.Format(ManualLangCommon.GetString(392), (int)paramArray[0]));
        }
        else if (eventType == SteinTimerEvent.TIME_OVER)
        {
            alwaysSucc = false;
            QuestGameOverStr str = new QuestGameOverStr();
            str.questId = gameid;
            str.fromOrgan = fromOrgan;
            str.organGame = organGame;
            str.titleInfo = ManualLangCommon.GetString(alwaysSucc ? 68000 : 68001);
            str.finishState = alwaysSucc ? 1 : 0;
            if (alwaysSucc == true)
            {
                str.tipsInfo = ManualLangCommon.GetString(68007);
            }
            else
            {
                str.tipsInfo = ManualLangCommon.GetString(str.finishState == 1 ? 68002 : 68003);
            }

            Module.OpenUI(XBModuleDefine.DefineQuestSmallGames.UI_GameOver, str);
        }
    }
    public override void OnOpenBegin()
    {
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "OufitGrid":
                mPlan = widget as ContainerWidget;
                GameLigatureItem act = SteinGeneralUtils.EnsureComponent<GameLigatureItem>(Module.LoadGameObject("GameLigatureItem"));
                mPlan.SetPrefab(act);
                break;
            case "LineGrid":
                mLinePlan = widget.widgetGo.transform;
                break;
            case "Close":
                mCloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickClose;
                break;
            case "SetP":
                mSetP = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Line":
                m_Line = widget.widgetGo;
                break;
            case "countDownLbl":
                countDownLbl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Reset":
                UIEventListener.Get(widget.widgetGo).onClick = Resetone;
                break;
            case "GuideArrow":
                mGuideArrow = widget.widgetGo;
                mGuideArrow.SetActive(false);
                break;
            case "guideOffset":
                // Fixed offset for the guide object, applied when the widget is assembled.
                widget.widgetGo.transform.localPosition = new Vector3(-340f, 85f, 0f);
                break;
            case "effer":
                meffer = widget.widgetGo;
                break;
            case "box":
                mbox = widget.widgetGo;
                break;
        }
    }

    private void OnClickClose(GameObject go)
    {
        SelfClose(null);
    }

    /// <summary>
    /// Container items follow nodeList order, so item i is moved to node i's position. SetData runs
    /// before the line loop because the base lines are read from mOriLinkDic.
    /// </summary>
    void SetCollEct()
    {
        mPlan.container.Clear();
        mPlan.SetContents(resp.mDetail.oneStrokeItem.nodeList.ToArray());
        mPlan.container.Reposition();
        SetData();
        for (int i = 0; i < resp.mDetail.oneStrokeItem.nodeList.Count; i++)
        {
            GameLigatureItem item = mPlan.container.GetItem(i) as GameLigatureItem;
            item.gameObject.transform.localPosition = new Vector3(resp.mDetail.oneStrokeItem.nodeList[i].x, resp.mDetail.oneStrokeItem.nodeList[i].y, 0);
        }
        foreach (int key in mOriLinkDic.Keys)
        {
            List<int> value = mOriLinkDic[key];
            foreach (int x in value)
            {
                // Each edge is listed on both of its nodes, so it is drawn only from the smaller
                // id: with neighbors 1 to 2 and 2 to 1, only key 1 with x 2 creates a line.
                if (x > key)
                {
                    GameObject obj = GameObject.Instantiate(m_Line, mLinePlan);
                    SetSegment(data[key], data[x], obj, Color.black, false);
                }
            }
        }
    }

    public void SetOverEffer(string tx, GameObject effer)
    {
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
        mLightEffect.SetScale(1);
        mLightEffect.Play(tx, false);
    }


    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        CommonTools.ShowOrHideUI(true);
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }
    /// <summary>
    /// A reset needs a started stroke; otherwise only alert 99109 is shown.
    /// </summary>
    private void Resetone(GameObject obj)
    {
        if(mCurSelectNodeId == -1)
        {
            AlertHelper.Text(ManualLangCommon.GetString(99109), 3);
            return;
        }
        mCurSelectNodeId = -1;
        // BroadcastMessage calls DestoryMe on this object and its children, so only lines carrying
        // Son, the ones the player drew, are destroyed; base lines have no Son and stay.
        BroadcastMessage("DestoryMe");
        for (int i = 0; i < resp.mDetail.oneStrokeItem.nodeList.Count; i++)
        {
            GameLigatureItem item = mPlan.container.GetItem(i) as GameLigatureItem;
            item.m_non.gameObject.SetActive(false);
            item.SetEffer("26010");
        }
        // Restores every edge and clears the selection, so the player can start again from any
        // node.
        SetData();
        AlertHelper.Text(ManualLangCommon.GetString(99120), 3);
    }
    /// <summary>
    /// Both maps get fresh list copies of each neighbor array, so removing edges from mLinkDic
    /// leaves mOriLinkDic and the node data untouched.
    /// </summary>
    void SetData()
    {
        mCurSelectNodeId = -1;
        mOriLinkDic.Clear();
        mLinkDic.Clear();
        for (int i = 0; i < resp.mDetail.oneStrokeItem.nodeList.Count; i++)
        {
            mOriLinkDic.Add(resp.mDetail.oneStrokeItem.nodeList[i].id, new List<int>(resp.mDetail.oneStrokeItem.nodeList[i].neighbor));
        }

        for (int i = 0; i < resp.mDetail.oneStrokeItem.nodeList.Count; i++)
        {
            mLinkDic.Add(resp.mDetail.oneStrokeItem.nodeList[i].id, new List<int>(resp.mDetail.oneStrokeItem.nodeList[i].neighbor));
        }

        CheckGuide();
    }
    /// <summary>
    /// Returns false when the click is on the current node, the current node is not in mLinkDic, or
    /// no undrawn edge joins the two nodes; alert 99116 appears when the edge existed but is
    /// already drawn. Example: after 1 to 2 is drawn, clicking 1 while at 2 fails, because 1 was
    /// removed from mLinkDic[2].
    /// </summary>
    public bool TrySelectNode(int id)
    {
        // The first click is always accepted and only sets the start; no line is drawn.
        if (mCurSelectNodeId == -1)
        {
            mCurSelectNodeId = id;
            CheckGuide();
            return true;
        }
        if (mCurSelectNodeId == id)
        {
            return false;
        }

        if (mLinkDic.ContainsKey(mCurSelectNodeId) == false)
        {
            return false;
        }
        if (mLinkDic[mCurSelectNodeId].Contains(id) == false)
        {
            if (mOriLinkDic[mCurSelectNodeId].Contains(id))
            {
                AlertHelper.Text(ManualLangCommon.GetString(99116), 3);
            }
            return false;
        }
        
        GameObject obj = GameObject.Instantiate(m_Line, mLinePlan);
        SetSegment(data[mCurSelectNodeId], data[id], obj, Color.white,true);
        // Removed in both directions because each edge is stored on both nodes' lists.
        mLinkDic[mCurSelectNodeId].Remove(id);
        mLinkDic[id].Remove(mCurSelectNodeId);
        mCurSelectNodeId = id;
        OnFinished();
        CheckGuide();
        return true;
    }
    /// <summary>
    /// Places a line sprite at the midpoint between two node positions, rotated from straight down
    /// toward the segment and stretched to its length. For begin (100,0) and current (0,0), diff is
    /// (100,0), the angle from down is 90, the cross product's z is positive so it stays +90, and
    /// the height is 100.
    /// </summary>
    void SetSegment(Vector3 beginPos, Vector3 currentPos, GameObject obj, Color col,bool addson)
    {
        Vector3 diff = beginPos - currentPos;
        obj.AddComponent<BoxCollider>();
        float protate = Vector3.Angle(Vector3.down, diff);
        // Vector3.Angle is unsigned, so the sign of the cross product's z picks the direction of
        // rotation.
        if (Vector3.Cross(Vector3.down, diff).z < 0)
        {
            protate = -protate;
        }
        var m_xian = obj.GetComponent<UISprite>();
        m_xian.transform.localPosition = new Vector3((beginPos.x + currentPos.x) / 2, (beginPos.y + currentPos.y) / 2, 0);
        m_xian.color = col;
        m_xian.alpha = 0.5f;
        m_xian.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, protate));
        m_xian.GetComponent<UISprite>().height = Mathf.CeilToInt(diff.magnitude);
        m_xian.GetComponent<UISprite>().pivot = UIWidget.Pivot.Center;
        m_xian.transform.localScale = Vector3.one;
        // The collider is 10 units wide and runs the line's length, giving the press handler below
        // something to hit.
        obj.GetComponent<BoxCollider>().size = new Vector3(10, m_xian.localSize.y, 1);
        if (addson == true)
        {
            obj.AddComponent<Son>();
            m_xian.width = 25;
            var tx = obj.transform.Find("tx");
            tx.localPosition = protate > 0 ? new Vector3(0, tx.localPosition.y + m_xian.localSize.y / 2, 0) : new Vector3(0, tx.localPosition.y - m_xian.localSize.y / 2, 0);
            tx.localRotation = protate > 0 ?Quaternion.Euler(new Vector3(0, 0, -90)):Quaternion.Euler(new Vector3(0, 0, 90));
            ParticleEffectProxy mLightEffect000 = new ParticleEffectProxy(tx.gameObject);
            mLightEffect000.SetAttachToPanel(true);
            mLightEffect000.SetScale((m_xian.localSize.y/200));
            mLightEffect000.Play(26009.ToString(), false);
        }
        // Only lines with Son react to presses: red while pressed, then white again with alert
        // 99119 on release.
        UIEventListener.Get(obj).onPress = (o, k) => {
            
            {
                if (obj.GetComponent<Son>() != null)
                {
                    if (k == true)
                    {
                        m_xian.color = Color.red;
                    }
                    else
                    {
                        m_xian.color = Color.white;
                        AlertHelper.Text(ManualLangCommon.GetString(99119), 3);

                    }
                }
            }
        };
    }
     /// <summary>
     /// Completion means no undrawn edge remains in any list of mLinkDic.
     /// </summary>
     void OnFinished()
    {
        bool iscom = true;
        foreach (List<int> value in mLinkDic.Values)
        {
            if (value.Count > 0)
            {
                iscom = false;
                break;
            }
        }

        if (iscom == true)
        {
            Son[] son = mPlan.container.transform.gameObject.GetComponentsInChildren<Son>();
            for (int i = 0; i < son.Length; i++)
            {
                son[i].GetComponent<UISprite>().alpha = 1;
            }

            if (resp.mDetail.endEffect != null)
            {
                           SetOverEffer(resp.mDetail.endEffect, meffer);
            }

            // With closeEndUI, the box is hidden and quest completion is sent after the fade;
            // otherwise the game-over screen opens with a success result.
            if (resp.mDetail.closeEndUI)
            {
                SetOverEffer(26011.ToString(), meffer);
                mbox.SetActive(false);
                StartCoroutine(TimeAnim());
            }
            else
            {
                SetOverEffer(26011.ToString(), meffer);
                StartCoroutine(TimeAnim1());
            }
        }
    }

    void CheckGuide()
    {
        mGuideArrow.SetActive(false);

        // The arrow is shown only to roles below level 35.
        if (RoleCharacter.GetInstance().RolePlayer.Level >= 35) return;
        if (mHasGuide)
        {
            var st = mCurSelectNodeId;

            // Before a start is chosen, the hint uses node 1; if there is no node 1, no arrow is
            // shown.
            if (st == -1)
            {
                st = 1;
            }
            if (st != -1 && mLinkDic.ContainsKey(st) && mLinkDic[st].Count > 0)
            {
                mGuideArrow.SetActive(true);
                // Points at the last remaining neighbor of the current node and bobs 10 units
                // downward in a 0.3 second ping-pong.
                mGuideArrow.transform.localPosition = data[mLinkDic[st][mLinkDic[st].Count - 1]];
                var spAni = TweenPosition.Begin(mGuideArrow, 0.30f, data[mLinkDic[st][mLinkDic[st].Count - 1]] - Vector3.up*10);
                spAni.style = UITweener.Style.PingPong;
            }
        }
    }
    /// <summary>
    /// After 1.8 seconds, the TweenAlpha on the background's parent starts, and 1.2 seconds later
    /// quest completion is sent.
    /// </summary>
    IEnumerator TimeAnim()
    {
        yield return new WaitForSeconds(1.8f);
        mSetP.transform.parent.GetComponent<TweenAlpha>().enabled = true;
        yield return new WaitForSeconds(1.2f);
        CommonTools.SendCompleteQuest(gameid, organGame, true, true);

    }


    /// <summary>
    /// Always builds a success result: title 68000, finishState 1 and tip 99108.
    /// </summary>
    IEnumerator TimeAnim1()
    {
        yield return new WaitForSeconds(1.8f);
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
}
/// <summary>
/// One clickable node of the puzzle; its content is the node record from nodeList.
/// </summary>
public class GameLigatureItem : ASUIItemBase
{
    private GameObject m_act;
    public UISprite m_non;
    private GameObject m_nature;
    public UISprite m_xian;
    public GameObject mEffer;
    private ParticleEffectProxy mLightEffect;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "act":
                m_act = widget.widgetGo;
                UIEventListener.Get(m_act).onClick = ClickItem;
                break;
            case "non":
                m_non = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Effer":
                mEffer = widget.widgetGo;

                mEffer.SetActive(false);
                break;
        }
    }
    private ProtoCasualGames.CasualGamesOneStrokeNodeItem mNodeInfo;
    public override void SetContentImpl(object content)
    {
        mNodeInfo = content as ProtoCasualGames.CasualGamesOneStrokeNodeItem;
    }
    public void SetEffer(string tx)
    {
        if (mLightEffect != null)
        {
            mLightEffect.Terminate();
            mLightEffect = null;
        }
        if (mLightEffect == null)
        {
            mLightEffect = new ParticleEffectProxy(m_act.gameObject);
        }
        mLightEffect.SetAttachToPanel(true);
        mLightEffect.SetScale(1);
        mLightEffect.Play(tx, false);
    }

    /// <summary>
    /// Forwards the click only while the one-line UI is open; on success it shows the m_non sprite
    /// and plays effect 26008, otherwise it shows alert 99122.
    /// </summary>
    public void ClickItem(GameObject go)
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuestSmallGames.MODULE_ID,XBModuleDefine.DefineQuestSmallGames.UI_QuestOneLine))
        {
            var main = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, XBModuleDefine.DefineQuestSmallGames.UI_QuestOneLine) as QuestGameLigature;
            if (main.TrySelectNode(mNodeInfo.id))
            {
                m_non.gameObject.SetActive(true);
                SetEffer("26008");
            }
            else
            {
                AlertHelper.Text(ManualLangCommon.GetString(99122), 3);
            }
        }
    }
}
/// <summary>
/// Marks a line drawn by the player; DestoryMe is the receiver for the reset broadcast.
/// </summary>
public class Son : MonoBehaviour
{
    public void DestoryMe()
    {
        Destroy(gameObject);
    }
}
