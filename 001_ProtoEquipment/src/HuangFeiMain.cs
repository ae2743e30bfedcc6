/*
 * Drives a full-screen page for one queen character, built from two messages: the detail response
 * passed to OnStart and the base-data notify already cached in HuangFeiManager.Queen.
 * OnPostWidgetAssemble binds widgets by name and wires clicks. OnStart loads the character prefab
 * under m_FilleShen and fills the labels, attribute grid, condition grid and the HuangItem list.
 * Head and body clicks play a tease reaction. Mym sends request 942, and the gift page leads to
 * 943. When those replies arrive, HuangFeiModule stores them in the manager and calls OnUpdte or
 * OnUpdate. OnStart must run before any click, because the handlers use queenid, m_Queeen and the
 * tweens it sets.
 */
using System.Collections;
using UnityEngine;

public class HuangFeiMain : ASteinUIBase
{
    GameObject m_pCloseBtn;
    UISlider m_Likabilty;
    GameObject m_Property;
    GameObject m_Task;
    GameObject m_Task1;
    GameObject mConditionGrid;
    UILabel m_Mission;
    ContainerWidget m_Huanfei;
    UILabel m_Section;
    UILabel m_Content;
    UILabel m_OpenLabel;
    UILabel m_Condition;
    UILabel m_Condition1;
    UILabel m_Condition2;
    UILabel m_Condition3;
    UILabel m_Degree;
    UILabel m_Talk;
    UILabel m_Level;
    UILabel m_Time;
    UILabel m_Gan;
    UILabel m_QueenName;
    UIIcon m_Meizi;
    UIIcon m_Face;
    GameObject m_Mym;
    CommonCurrencyHelper m_pCurrencyHelper;
    ProtoQueen.C0943_QueenGiftRespMessage m_pPanelMsg;
    ProtoQueen.C0941_QueenDataRespMessage m_Queeens;
    ProtoQueen.C0940_QueenDataNotifyMessage m_Queeen;
    TweenPosition m_pos;
    Transform m_FilleShen;
    UISpriteAnimation SpriteAnimation;
    ParticleEffectProxy effectProxy_Train;
    GameObject obj_1;
    public int queenid;
    ProtoQueen.C0942_QueenFeelRespMessage que;
    ProtoQueen.C0943_QueenGiftRespMessage qun;
    TweenAlpha te;
    GameObject Fille;
    int c;
    UILabel name;

    /// <summary>
    /// Widgets are matched by GameObject name, and names not listed are ignored, so a renamed
    /// widget leaves its field null.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "CloseButton":
                m_pCloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                break;
           
            case "money_component":
                // The helper added here is initialised only in OnOpenComplete.
                m_pCurrencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
            case "Content":
                m_Content = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Section":
                m_Section = widget.widgetGo.GetComponent<UILabel>();
                break;


            case "Condition":
                m_Condition = widget.widgetGo.GetComponent<UILabel>();
                break;
           
            case "Condition3":
                m_Condition3 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Time":
                m_Time = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Talk":
                m_Talk = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level":
                m_Level = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Degree":
                m_Degree = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Gan":
                m_Gan = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name":
                m_QueenName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Likability":
                m_Likabilty = widget.widgetGo.GetComponent<UISlider>();
                break;
            case "Money":
                // Passes the notify data cached in m_Queeen to the gift page, so OnStart must
                // already have run.
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject go)
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHuangfei.MODULE_ID, XBModuleDefine.DefineHuangfei.UI_Gift, m_Queeen);
                };
                break;
            case "Mym":
                m_Mym = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject go)
                {
                    // The reply to 942 is stored by the module in HuangFeiManager.QeenT, which
                    // then calls OnUpdte.
                    ProtoQueen.C0942_QueenFeelReqMessage m_Temp = new ProtoQueen.C0942_QueenFeelReqMessage();
                    m_Temp.queenId = m_Queeens.queenDataItem.queenId;
                    Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(942);
                    notification.SetData<ProtoQueen.C0942_QueenFeelReqMessage>(m_Temp);
                    GameServerHelper.GetInstance().SendMessage(notification);
                };
                break;
            case "MeiziShen":
                m_FilleShen = widget.widgetGo.transform;
                // The body reacts with position 1 and the head with 0. The collider is disabled so
                // the part can't be clicked again until ShowB turns it back on five seconds later.
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject go)
               {
                   Feel(1);
                   go.GetComponent<BoxCollider>().enabled = false;
                   StartCoroutine(ShowB(go));
               };
                break;
            case "MeiziTou":
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject go)
                {
                    Feel(0);
                    go.GetComponent<BoxCollider>().enabled = false;
                    StartCoroutine(ShowB(go));
                };
                break;
            case "HuangFeiMain":
                m_Huanfei = widget as ContainerWidget;
                break;
            
            case "property":
                m_Property = widget.widgetGo;
                break;
            case "Task":
                m_Task = widget.widgetGo;
                break;
            case "Task1":
                m_Task1 = widget.widgetGo;
                break;
            case "Mission":
                m_Mission = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ConditionGrid":
                mConditionGrid = widget.widgetGo;
                break;

        }
    }
    /// <summary>
    /// Each of the current queen's tease items whose position equals the clicked part starts the
    /// position tween, face animation and alpha tween, plays its sound and shows its tip. ShowA
    /// then rewinds them two seconds later. With no match, only the talk label is shown, holding
    /// its previous text.
    /// </summary>
    public void Feel(int positon)
    {
        m_Talk.gameObject.SetActive(true);
        for (int i = 0; i < m_Queeen.queenBaseDataItems[queenid].teaseItems.Count; i++)
        {
            if (m_Queeen.queenBaseDataItems[queenid].teaseItems[i].position == positon)
            {
                m_pos.enabled = true;
                SpriteAnimation.enabled = true;
                SpriteAnimation.Play();
                te.enabled = true;
                CombatAudioManager.GetInstance().Play(m_Queeen.queenBaseDataItems[queenid].teaseItems[i].queenEffectItem.musicId);
                m_Talk.text = m_Queeen.queenBaseDataItems[queenid].teaseItems[i].queenEffectItem.tips;
                StartCoroutine(ShowA());
            }
        }
    }
  

    /// <summary>
    /// 冷却时间
    /// </summary>
    public IEnumerator Timer(float time)
    {
        // Counts down in whole-second steps and shows the value each second. For example,
        // remainTime 3 shows 3, 2, 1, then re-enables the Mym collider and hides the label. A
        // value of 0 or less goes straight to re-enabling.
        while (time > 0)
        {
            m_Time.text = time.ToString();
            yield return new WaitForSeconds(1);
            time--;
        }
        m_Mym.GetComponent<BoxCollider>().enabled = true;
        m_Time.gameObject.SetActive(false);
    }
   
   
    /// <summary>
    /// Hides the bubble, rewinds the three tweens and disables them, so the next tease starts from
    /// the same pose.
    /// </summary>
    IEnumerator ShowA()
    {
        yield return new WaitForSeconds(2);
        m_Talk.gameObject.SetActive(false);
        te.enabled =false;
        m_pos.ResetToBeginning();
       
        SpriteAnimation.ResetToBeginning();
        te.ResetToBeginning();
        m_pos.enabled = false;
        SpriteAnimation.enabled = false;
    }
    IEnumerator ShowB(GameObject ga)
    {
        yield return new WaitForSeconds(5);
        ga.GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// The host GameObject and the ParticleEffectProxy are created once and kept in fields, so
    /// later calls only replay the effect.
    /// </summary>
    private void PlayTrainEffect()
    {
        if (obj_1 == null)
        {
            obj_1 = new GameObject();
        }
        obj_1.SetActive(true);
        if (!m_Likabilty.transform.Find(m_Likabilty.name + "effect"))
        {
            obj_1.name = m_Likabilty.name + "effect";
            obj_1.transform.parent = m_Likabilty.transform.parent;
            obj_1.transform.localPosition = new Vector3(-316, -324, 0);
            obj_1.AddComponent<UITexture>();
        }

        if (effectProxy_Train == null)
        {
            effectProxy_Train = new ParticleEffectProxy(obj_1);
            effectProxy_Train.SetScale(1);
            effectProxy_Train.SetAttachToPanel(true);
        }

        effectProxy_Train.Play(23272.ToString(), false);
    }

    /// <summary>
    /// Handles the 942 reply from QeenT. A result of 1 refreshes the counts, level and likability,
    /// plays the effect, then locks Mym and starts the cooldown Timer with remainTime. Any other
    /// result shows the reply's info text as an alert.
    /// </summary>
    public void OnUpdte()
    {
        que = HuangFeiManager.GetInst().QeenT;
        if (que.result == 1)
        {
            // Shows the tries left. For example, maxNum 5 with curNum 2 gives "(3/5)".
            m_Degree.text =   string.Format("({0}/{1})", m_Queeen.maxNum - que.queenDataItem.curNum, m_Queeen.maxNum);
            m_Level.text = que.queenDataItem.queenLevel.ToString();
            // The cast comes before the division, so exp 30 of 120 gives 0.25 instead of integer
            // 0.
            m_Likabilty.value = (float)que.queenDataItem.queenExp / que.queenDataItem.queenMaxExp;
            m_Gan.text = string.Format(ManualLangCommon.GetString(867) + " {0}/{1}", que.queenDataItem.queenExp, que.queenDataItem.queenMaxExp);
            PlayTrainEffect();
            m_Mym.GetComponent<BoxCollider>().enabled = false; 
            m_Time.gameObject.SetActive(true);
            StartCoroutine(Timer(que.queenDataItem.remainTime));
        }
        else
        {
            AlertHelper.Text(que.info, 3);
        }

    }
    /// <summary>
    /// Does the same refresh for the 943 gift reply read from QeenS, but starts no Mym cooldown.
    /// </summary>
    public void OnUpdate()
    {
        qun = HuangFeiManager.GetInst().QeenS;
        if (qun.result == 1)
        {
            m_Degree.text =  string.Format("({0}/{1})", m_Queeen.maxNum - qun.queenDataItem.curNum, m_Queeen.maxNum);
            m_Level.text = qun.queenDataItem.queenLevel.ToString();
            m_Likabilty.value = (float)qun.queenDataItem.queenExp / qun.queenDataItem.queenMaxExp;
            m_Gan.text =  string.Format(ManualLangCommon.GetString(867) + " {0}/{1}", qun.queenDataItem.queenExp, qun.queenDataItem.queenMaxExp);
            PlayTrainEffect();
        }
        else
        {
            AlertHelper.Text(qun.info, 3);
        }
    }

    public override void OnStart(object param = null)
    {
        m_Queeens = param as ProtoQueen.C0941_QueenDataRespMessage;
        // Shared through the manager so that the HuangItem entries can read it.
        HuangFeiManager.GetInst().QueenC = m_Queeens;
        m_Queeen = HuangFeiManager.GetInst().Queen;
        // Server ids start at 1 while queenBaseDataItems is indexed from 0, so queenId 3 uses
        // index 2.
        queenid=m_Queeens.queenDataItem.queenId-1;
        m_Degree.text = string.Format("({0}/{1})", m_Queeen.maxNum - m_Queeens.queenDataItem.curNum, m_Queeen.maxNum);
        m_QueenName.text = m_Queeen.queenBaseDataItems[queenid].queenName;
        // Any prefab left from an earlier open is destroyed first, so Fille is then null and a
        // fresh "Fille" plus id prefab is always loaded.
        if (Fille != null)
        {
            DestroyImmediate(Fille);
            Fille = null;
        }
        if (Fille == null)
        {
            Fille = GameObject.Instantiate(Module.LoadGameObject("Fille" + m_Queeens.queenDataItem.queenId));
            Fille.name = m_Queeens.queenDataItem.queenId.ToString();
            Fille.transform.parent = m_FilleShen;
            Fille.transform.localPosition = Vector3.zero;
            Fille.transform.localScale = Vector3.one;
            m_pos = Fille.GetComponent<TweenPosition>();
        }
      

        // The prefab must have children named Meizi, MeiZiLian and Bec. Their tweens start
        // disabled, and Feel turns them on.
        m_Meizi = Fille.transform.Find("Meizi").GetComponent<UIIcon>();
        m_Face = Fille.transform.Find("MeiZiLian").GetComponent<UIIcon>();
        te = Fille.transform.Find("Bec").GetComponent<TweenAlpha>();
        SpriteAnimation = m_Face.GetComponent<UISpriteAnimation>();
        SpriteAnimation.enabled = false;
        te.enabled = false;
        m_pos.enabled = false;
        m_Meizi.IconID = m_Queeen.queenBaseDataItems[queenid].backgroundImage;
        m_Section.text = m_Queeen.queenBaseDataItems[queenid].chapterName;
        m_Content.text = m_Queeen.queenBaseDataItems[queenid].chapterDetail;
        m_Mission.text = m_Queeen.queenBaseDataItems[queenid].queenDetail;
        m_Condition3.text = m_Queeen.queenBaseDataItems[queenid].unlockDetail;
        m_Level.text = m_Queeens.queenDataItem.queenLevel.ToString();
        OnProperty();
        // The list receives every base item, and HuangItem hides those whose state is false.
        m_Huanfei.SetContents(m_Queeen.queenBaseDataItems.ToArray());
        // Count holds the 1-based id again, for example 3 for index 2.
        HuangFeiManager.GetInst().Count = queenid + 1;
        // The base item's state picks which of the two task panels is shown.
        if (m_Queeen.queenBaseDataItems[queenid].state)
        {
            m_Task.SetActive(false);
            m_Task1.SetActive(true);
        }
        else
        {
            m_Task.SetActive(true);
            m_Task1.SetActive(false);
        }
        m_Likabilty.value = (float)m_Queeens.queenDataItem.queenExp / m_Queeens.queenDataItem.queenMaxExp;
        m_Gan.text = string.Format(ManualLangCommon.GetString(867) + " {0}/{1}",m_Queeens.queenDataItem.queenExp, m_Queeens.queenDataItem.queenMaxExp);
        // Condition i is written to the grid child named i. A met condition gets a localised tag
        // in colour markup, and an unmet one gets only a colour tag.
        for (int i = 0; i < m_Queeens.queenDataItem.queenCondItems.Count; i++)
        {
            UILabel n = mConditionGrid.transform.Find(i.ToString()).gameObject.GetComponent<UILabel>();
            UILabel l = n.transform.Find("Label").gameObject.GetComponent<UILabel>();

            if (n.name == i.ToString())
            {
                n.text = m_Queeens.queenDataItem.queenCondItems[i].condDetail;
                l.text = string.Format("{0}", m_Queeens.queenDataItem.queenCondItems[i].condFlag ? "[008d00](" + ManualLangCommon.GetString(400) + ")" : "[3d2200]");
            }
        }
    }



    /// <summary>
    /// Fills one grid row for each nonzero attribute, using the child named after its index k. Rows
    /// for zero values are not touched and keep the prefab's active state.
    /// </summary>
    public void OnProperty()
    {
        GameObject d = m_Property.transform.Find("Grid").gameObject;

        for (int k = 0; k < m_Queeens.queenDataItem.attrItems.Count; k++)
        {
            if (m_Queeens.queenDataItem.attrItems[k].attriValue != 0)
            {
                name = d.transform.Find(k.ToString()).gameObject.GetComponent<UILabel>();
                UILabel y = name.transform.Find("Label").gameObject.GetComponent<UILabel>();
                if (name.name == k.ToString())
                {
                    name.text = XBActorCommon.PropertyDefine.GetAttName(m_Queeens.queenDataItem.attrItems[k].attriType);
                    y.text = string.Format("[008d00]{0}", m_Queeens.queenDataItem.attrItems[k].attriValue);
                }
                name.gameObject.SetActive(true);
            }
        }
    }
    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        m_pCurrencyHelper.Init();

    }

    HuangItem hit;
    HuangItem mCurhit;
    /// <summary>
    /// m_Huanfei must already be bound by OnPostWidgetAssemble, because the loaded HuangItem
    /// becomes its template and its item events are subscribed here.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        hit = SteinGeneralUtils.EnsureComponent<HuangItem>(Module.LoadGameObject("HuangItem"));
        hit.gameObject.SetActive(true);
        m_Huanfei.SetPrefab(hit);
        m_Huanfei.container.OnItemEvent += HandleItemEvent;
    }
    void HandleItemEvent(int eventOp, ASUIItemBase item)
    {
        // Remembers whichever item raised the event, whatever the op.
        mCurhit = item as HuangItem;
        RefreshBuyItemInfo();
    }
    void RefreshBuyItemInfo()
    {
        if (mCurhit == null)
        {
            return;
        }
    }
    public override void OnStop(object param = null)
    {
        // Removes the prefab made in OnStart and hides the bubble, so a reopen starts clean.
        DestroyImmediate(Fille);
        Fille = null;
        m_Talk.gameObject.SetActive(false);
    }

    public override string DefaultLayer
    {
        get { return "main"; }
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
        get { return true; }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
    #region 关闭按钮

    void OnCloseClick(GameObject pObj)
    {
        SelfClose(null);
    }
    #endregion

}
