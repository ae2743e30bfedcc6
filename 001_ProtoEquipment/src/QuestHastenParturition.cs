/*
 * Runs a timed hold-to-grow mini-game. OnStart loads a prefab named from the detail's
 * changingResId under the "Cap" widget, hides its Branch, Flowerbud and Flower children, hooks
 * presses on "Selections" and starts a countdown. While the press is held, Update adds up hold
 * time and reveals each stage at whole-second marks, ending with the Fulfill button at nine
 * seconds. The Timer coroutine ticks once per second and, if it reaches zero before nine held
 * seconds, jumps to the finished flower and shows Fulfill anyway. Clicking Fulfill sends request
 * 1734 with the game id and closes the panel.
 */
using UnityEngine;
using System.Collections;

public class QuestHastenParturition : ASteinUIBase
{
    private GameObject mDragObj;
    private GameObject mDragooo;
    private GameObject mSelections;
    private Material pM;
    private GameObject m_Textur;
    private UILabel m_Done;
    private GameObject m_Fulfill;
    public float aa;
    private GameObject m_Indicate;
    private GameObject m_zhi;
    private GameObject m_wenzi;
    private GameObject m_Petal;
    private int mGameId;
    private GameObject m_Branch;
    /// <summary>
    /// Lets the petal effect play once, whether it is reached through Update at second seven or
    /// through the countdown ending.
    /// </summary>
    private bool setgg = true;
    private GameObject m_Flowerbud;
    private GameObject m_Flower;
    private TweenAlpha m_FlowerbudAlpha;
    public bool isPressed;
    /// <summary>
    /// Total seconds the press has been held. It grows only while isPressed is true and is never
    /// reset, so releasing and pressing again resumes from where it stopped.
    /// </summary>
    private float m_time = 0;
    private ParticleEffectProxy mRoleEffec4;
    private ParticleEffectProxy mRoleEffec3;


    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Selections":
                mSelections = widget.widgetGo;
                break;
            case "Cap":
                m_Textur = widget.widgetGo;
                break;
            case "DragObj":
                mDragObj = widget.widgetGo;
                break;
            case "Done":
                m_Done = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Fulfill":
                m_Fulfill = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickFulfill;
                // Fulfill starts hidden and is shown either at nine held seconds or when the
                // countdown hits zero.
                m_Fulfill.SetActive(false);
                break;
            case "Indicate":
                m_Indicate = widget.widgetGo;
                break;
            case "Finger":
                m_zhi = widget.widgetGo;
                break;
            case "Wenzi":
                m_wenzi = widget.widgetGo;
                break;
            case "Petal":
                m_Petal = widget.widgetGo;
                break;
        }

    }


    public override void OnStart(object param = null)
    {
        CommonTools.ShowOrHideUI(false);
        // param must be a CausualGameInfo; its mDetail supplies the game id, the prefab number and
        // the countdown seconds.
        CausualGameInfo mini = param as CausualGameInfo;
        mGameId = mini.mDetail.id;
        // The prefab name joins "Game" with changingResId, so an id of 3 loads "Game3".
        GameObject go = GameObject.Instantiate(Module.LoadGameObject("Game" + mini.mDetail.changingResId));
        go.transform.parent = m_Textur.transform;
        go.gameObject.SetActive(true);
        go.transform.localScale = Vector3.one;
        m_Branch = go.transform.Find("Branch").gameObject;
        m_Branch.SetActive(false);
        m_Flowerbud = go.transform.Find("Flowerbud").gameObject;
        m_Flowerbud.SetActive(false);
        m_FlowerbudAlpha = m_Flowerbud.GetComponent<TweenAlpha>();
        m_Flower = go.transform.Find("Flower").gameObject;
        m_Flower.SetActive(false);
        UIEventListener.Get(mSelections).onPress += OnSelectionsPress;
        ReqRequestDat(mRoleEffec3,m_zhi);
        StartCoroutine(Timer(mini.mDetail.countdown));
    }
  /// <summary>
  /// Both press and release update isPressed, and either one hides the hint indicator, so the hint
  /// disappears on first touch.
  /// </summary>
  public  void OnSelectionsPress(GameObject go, bool ispress)
    {
        isPressed = ispress;
        m_Indicate.SetActive(false);   
    }

    void Update()
    {
        if (isPressed)
        {
            m_time += Time.deltaTime;
        }
        // Each check truncates m_time, so a stage matches on every frame of that second, not just
        // once; for example, 4.7 still matches 4. Repeating SetActive(true) has no further effect.
        if ((int)m_time == 1)
        {
            m_Branch.SetActive(true);
        }
        if ((int)m_time == 4)
        {
            m_Flowerbud.SetActive(true);
        }
        // During second six, the bud fades from alpha 1 to 0 while the full flower is shown.
        if ((int)m_time == 6)
        {
            m_FlowerbudAlpha.from = 1f;
            m_FlowerbudAlpha.to = 0f;
            m_FlowerbudAlpha.enabled = true;
            mRoleEffec4 = null;
            m_Flower.SetActive(true);            

        }
        if ((int)m_time == 7)
        {
            // setgg keeps the petal effect from restarting on every frame of second seven.
            if (setgg)
            {
                ReqRequestData(mRoleEffec4,m_Petal);
                setgg = false;
            }
        }
        if ((int)m_time == 8)
        {
            m_wenzi.SetActive(true);
        }
        if ((int)m_time == 9)
        {
            m_Fulfill.SetActive(true);           
        }
       
    }
    public override void OnStop(object param = null)
    {
        CommonTools.ShowOrHideUI(true);
        mRoleEffec4 = null;
    }
    /// <summary>
    /// Ticks once per second. With a countdown of 5, the label shows the prefix plus 4, 3, 2, 1, 0,
    /// and at 0 the final state is forced if fewer than nine seconds were held.
    /// </summary>
    public  IEnumerator Timer(float time)
    {
        while (time > 0)
        {
            yield return new WaitForSeconds(1);
            time--;
            m_Done.text = ManualLangCommon.GetString(52109) + time;
            if (time == 0 && m_time < 9)
            {
                m_Done.text = ManualLangCommon.GetString(1000725);
                m_Branch.SetActive(true);
                m_Flowerbud.SetActive(false);
                m_Flower.SetActive(true);
                m_Fulfill.SetActive(true);
                if (setgg)
                {
                    ReqRequestData(mRoleEffec4,m_Petal);
                    setgg = false;
                }
            }
            // Once nine held seconds are reached, each later tick replaces the countdown text with
            // the finished text.
            if (m_time >= 9)
            {
                m_Done.text = ManualLangCommon.GetString(1000724);
            }
        }

    }
    public override void OnOpenBegin()
    {

    }


    /// <summary>
    /// Creates a particle proxy on EffectObj and plays a fixed effect id, turned into a string,
    /// only when the passed proxy is null. ReqRequestDat below differs only in the id it plays.
    /// </summary>
    public void ReqRequestData(ParticleEffectProxy effectProxy, GameObject EffectObj)
    {
        if (effectProxy == null)
        {
            effectProxy = new ParticleEffectProxy(EffectObj);
            effectProxy.SetAttachToPanel(true);
            effectProxy.SetScale(1f);
            effectProxy.Play("" + 23357, false);
        }
    }
    public void ReqRequestDat(ParticleEffectProxy effectProxy, GameObject EffectObj)
    {
        if (effectProxy == null)
        {
            effectProxy = new ParticleEffectProxy(EffectObj);
            effectProxy.SetAttachToPanel(true);
            effectProxy.SetScale(1f);
            effectProxy.Play("" + 23356, false);
        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }
   
    public void OnClickClose()
    {
        SelfClose();
    }
    /// <summary>
    /// Reports completion straight to the server without opening the game-over panel, then closes.
    /// </summary>
    public void OnClickFulfill(GameObject ob)
    {
        ProtoCasualGames.C1734_CasualGamesCompleteReqMessage reqMessage = new ProtoCasualGames.C1734_CasualGamesCompleteReqMessage();
        reqMessage.id = mGameId;
        Albenor.Commons.Network.Notification msg = GameServerHelper.GetInstance().GetMessage((short)1734);
        msg.SetData<ProtoCasualGames.C1734_CasualGamesCompleteReqMessage>(reqMessage);
        GameServerHelper.GetInstance().SendMessage(msg);
        SelfClose();
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }
}
