/*
 * Runs a full-screen find-the-clue minigame. OnStart reads the game data, loads a background
 * texture asynchronously, shows the allowed click count and the title, and calls SetEyes to place
 * one child of the Eyes widget per item. Each click lowers the count, disables that item and
 * starts a 0.8 s coroutine that shows a result sprite. Picking the item flagged left opens the
 * game-over UI as a success. A wrong pick shows a hint and, when the count is at zero or below,
 * opens the game-over UI as a failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoCasualGames;
using Albenor.Commons.Network;
using Albenor.Commons.Bundles;

[RequireComponent(typeof(UITexture))]
public class QuestEyesGame : ASteinUIBase
{

    #region
    private UITexture mUITex;
    private UILabel m_DOne;
    private GameObject m_Fulfill;
    private GameObject m_Fulfill1;
    private GameObject m_Guidance;

    /// <summary>
    /// Background texture; clicking it shows a localized hint.
    /// </summary>
    private UITexture m_Coent;
    private UILabel m_Num;
    private GameObject m_eyes;
    private UILabel m_Count;
    private UILabel m_theme;

    /// <summary>
    /// Starts at failureTimes and drops on every item click, correct or not. Example: with 3 and
    /// three wrong picks, the third shows 0 and ends the game.
    /// </summary>
    private int nums;
    private int mGameId;
    private bool fromOrgan;
    private OrganGame organGame;

    
    private CausualGameInfo resp;

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }
    public override void OnStart(object param = null)
    {

        GetComponent<UITexture>().enabled = false;
        resp = param as CausualGameInfo;
        mGameId = resp.mDetail.id;
        fromOrgan = resp.mDetail.fromOrgan;
        organGame = resp.mOrgan;

        // The callback only sets the background, so the labels and items below are set up before
        // it arrives.
        IAsyncResult<GameObject> mInitTask = BundleResources.GetResources().LoadAssetAsync<GameObject>(((SteinResType)1).ToString() + "/SmallGameszc" +resp.mDetail.findingPointItem.resId);//碎片物
        mInitTask.OnCallback(delegate (IAsyncResult<GameObject> r)
        {

            if (!string.IsNullOrEmpty(r.Error))
            {
                Debug.LogWarningFormat("加载UI资源 [{0}] 失败.Error：{1}", new object[] { "SmallGameszc" + resp.mDetail.findingPointItem.resId, r.Error });
                return;
            }


            // Drops the loaded result if this UI was closed meanwhile.
            if (Module.GetOpennedUi(mUIIndex) == null)
            {
                return;
            }


            m_Coent.mainTexture = r.Result.GetComponentInChildren<UITexture>(true).mainTexture;
        });

        nums = resp.mDetail.findingPointItem.failureTimes;
        m_Num.text = nums.ToString();
        m_Count.text = string.Empty;
        m_theme.text = resp.mDetail.findingPointItem.title;

        SetEyes();
    }
    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer { get { return "Main"; } }

    public override void OnOpenBegin()
    {

    }

    /// <summary>
    /// Needs the Eyes widget to have children named 0, 1, 2 and so on, at least as many as there
    /// are items. Each child is moved to its item's x and y, given the item's sprite at native
    /// size, and has an effect started on its tx child.
    /// </summary>
    public void SetEyes()
    {

        for (int i = 0; i < resp.mDetail.findingPointItem.items.Count; i++)
        {
            int k = i;
            // Eye is declared inside the loop, so each click handler acts on its own item.
            Transform Eye = m_eyes.transform.Find(k.ToString());
            Eye.localPosition = new Vector3(resp.mDetail.findingPointItem.items[k].x,resp.mDetail.findingPointItem.items[k].y,0);
            Eye.GetComponent<UISprite>().spriteName = resp.mDetail.findingPointItem.items[k].resId;
            Eye.GetComponent<UISprite>().MakePixelPerfect();
            ReqRequestData1(mRoleEffec3,Eye.transform.Find("tx").gameObject);
            UIEventListener.Get(Eye.gameObject).onClick = (GameObject o) =>{
                      nums--;
                      m_Num.text = nums.ToString();
                      // Turning off the collider keeps one item from being clicked twice; the tx
                      // effect child is hidden before the click effect plays.
                      Eye.GetComponent<Collider>().enabled = false;
                      Eye.transform.Find("tx").gameObject.SetActive(false);
                      ReqRequestData(mRoleEffec4,Eye.gameObject);
            };
        }

    }
    /// <summary>
    /// Creates a proxy on EffectObj and plays effect 23438 only when the given proxy is null.
    /// </summary>
    public void ReqRequestData1(ParticleEffectProxy effectProxy, GameObject EffectObj)
    {
        if (effectProxy == null)
        {
            {
                effectProxy = new ParticleEffectProxy(EffectObj);
                effectProxy.SetAttachToPanel(true);
                effectProxy.SetScale(1);
                effectProxy.Play(23438.ToString(), false);
            }
        }
    }

    private ParticleEffectProxy mRoleEffec3;
    private ParticleEffectProxy mRoleEffec4;
    /// <summary>
    /// Plays effect 23439 the same way and then starts Delayed. EffectObj's name must parse as an
    /// item index, which holds because SetEyes finds children by index.
    /// </summary>
    public void ReqRequestData(ParticleEffectProxy effectProxy, GameObject EffectObj)
    {
        if (effectProxy == null)
        {   
            {
                effectProxy = new ParticleEffectProxy(EffectObj);
                effectProxy.SetAttachToPanel(true);
                effectProxy.SetScale(1);
                effectProxy.Play(23439.ToString(),false);
            }
        }
    
        if(resp.mDetail.findingPointItem.items[int.Parse(EffectObj.name)].left==true)
        {
            StartCoroutine(Delayed(effectProxy, EffectObj));
        }
        else
        {
            StartCoroutine(Delayed(effectProxy, EffectObj));
        }

    }
    /// <summary>
    /// After 0.8 s, stops the proxy if one was passed, shows the item's Sprite child and branches
    /// on the item's left flag.
    /// </summary>
    IEnumerator Delayed(ParticleEffectProxy effectProxy, GameObject EffectObj)
    {
        yield return new WaitForSeconds(0.8f);
        if (effectProxy != null)
        {
            effectProxy.Stop();
        }
        if (resp.mDetail.findingPointItem.items[int.Parse(EffectObj.name)].left==true)
        {
            EffectObj.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "yzi";
            EffectObj.transform.Find("Sprite").gameObject.SetActive(true);

        
            // The success payload also carries fromOrgan and organGame, with finishState 1.
            QuestGameOverStr mQuestGameOverStr = new QuestGameOverStr();
            mQuestGameOverStr.questId = mGameId;
            mQuestGameOverStr.fromOrgan = fromOrgan;
            mQuestGameOverStr.organGame = organGame;
            mQuestGameOverStr.titleInfo = ManualLangCommon.GetString(95131);//游戏胜利
            mQuestGameOverStr.tipsInfo = ManualLangCommon.GetString(95128);//你真是明察可爱秋毫啊！！
            mQuestGameOverStr.finishState = 1;//成功
            Module.OpenUI(XBModuleDefine.DefineQuestSmallGames.UI_GameOver, mQuestGameOverStr);
        }
        else
        {

            EffectObj.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "yh";
            EffectObj.transform.Find("Sprite").gameObject.SetActive(true);
            AlertHelper.Text(ManualLangCommon.GetString(95129),0.5f);//亲，这个碎片没有线索，重新考虑一下
            // Only a wrong pick can end the game as a failure, and it tests the count already
            // lowered by the click.
            if (nums <= 0)
            {
                // The failure payload sets only questId, finishState 0 and the two texts.
                QuestGameOverStr mQuestGameOverStr = new QuestGameOverStr();
                mQuestGameOverStr.questId = mGameId;
                mQuestGameOverStr.finishState = 0;
                mQuestGameOverStr.titleInfo = ManualLangCommon.GetString(95132);
                mQuestGameOverStr.tipsInfo = ManualLangCommon.GetString(95129);
                Module.OpenUI(XBModuleDefine.DefineQuestSmallGames.UI_GameOver, mQuestGameOverStr);
            }
        }
    }

    public override void OnStop(object param = null)
    {
        CommonTools.ShowOrHideUI(true);
    }

    /// <summary>
    /// Stores the widgets by name, hides Fulfill and Fulfill1 at start, and wires the background's
    /// click to a hint.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
   
        switch (widget.widgetGo.name)
        {
            case "Done":
               m_DOne  = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Nnm":
                m_Num = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Count":
                m_Count = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "theme":
                m_theme = widget.widgetGo.GetComponent<UILabel>();
                break;
            
            case "Eyes":
                m_eyes = widget.widgetGo;
                break;
            
           case "Coent":
                 m_Coent = widget.widgetGo.GetComponent<UITexture>();
                UIEventListener.Get(m_Coent.gameObject).onClick = (o) =>
                {
                    AlertHelper.Text(ManualLangCommon.GetString(95134), 0.5f);
                };
                break;
            case "Guidance":
                m_Guidance = widget.widgetGo;
                break;
            case "Fulfill":
                m_Fulfill = widget.widgetGo;
                m_Fulfill.SetActive(false);
                break;
            case "Fulfill1":
                m_Fulfill1 =  widget.widgetGo;
                m_Fulfill1.SetActive(false);
                break;
        }
    }
    #endregion

    #region Logic
    public void OnClickClose()
    {
        SelfClose();
    }
    /// <summary>
    /// Sends message 1734 with this game's id and closes.
    /// </summary>
    public void OnClickFulfill()
    {
        #region TEST
        C1734_CasualGamesCompleteReqMessage  data = new C1734_CasualGamesCompleteReqMessage();
        data.id = mGameId;
        Notification notification = GameServerHelper.GetInstance().GetMessage(1734);
        notification.SetData(data);
        GameServerHelper.GetInstance().SendMessage(notification);
        SelfClose();
        #endregion
    }
    /// <summary>
    /// Closes without sending anything.
    /// </summary>
    public void OnClickFulfill1()
    {
        SelfClose();
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
    #endregion
}
