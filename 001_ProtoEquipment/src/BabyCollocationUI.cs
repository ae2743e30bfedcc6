/*
 * Window for choosing a nanny option for the infant. OnStart fills five prebuilt slots, the
 * children named "0" to "4" under CollocationCount, from BabyManager's infant nannyItems. Clicking
 * a slot records its index in num. The CollocationButton then sends a use-nanny request for that
 * entry's days and closes the window. Because num starts at 0, the first option is sent if no slot
 * was clicked.
 */
using ProtoChild;
using UnityEngine;
using Albenor.Commons.Network;

public class BabyCollocationUI : ASteinUIBase
{
    private GameObject m_tips_btn;
    private GameObject m_CollocationCount;
    private GameObject m_CollocationButton;
    private UILabel m_CollocationCountaoshu;
    /// <summary>
    /// Index of the selected nanny option, parsed from the clicked slot's object name.
    /// </summary>
    private int num;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
                case "CollocationButton":
                m_CollocationButton = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCollocationhButClick;
                break;
            case "CollocationCount":
                m_CollocationCount = widget.widgetGo;                
                break;
            case "Collocatiomiaoshu":
                m_CollocationCountaoshu = widget.widgetGo.GetComponent<UILabel>();                
                break;

            case "Close":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickClose;
                break;

        }
    }

    public override void OnStart(object param = null)
    {
        SetWashCount();
    }
    private void OnCollocationhButClick(GameObject go)
    {        
        C1908_ChildInfantUseNannyReqMessage msg=new C1908_ChildInfantUseNannyReqMessage();
        var mesg = GameServerHelper.GetInstance().GetMessage(1908);
        msg.id = BabyManager.GetInst().Id;
        // The request carries only the child id and the chosen item's day count; the displayed
        // cost is not sent.
        msg.days = BabyManager.GetInst().Infant.nannyItems[num].days;       
        mesg.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(mesg);
        SelfClose();
    }

    private void SetWashCount()
    {        
        // Exactly five slots are read, so nannyItems needs at least five entries and the hierarchy
        // needs children named "0" to "4".
        for (int i = 0; i < 5; i++)
        {            
            GameObject mCollocationCount = m_CollocationCount.transform.Find(i.ToString()).gameObject;
            UILabel mCollocationtimes = mCollocationCount.transform.Find("Time").GetComponent<UILabel>();
            UISprite mmoneysprite = mCollocationCount.transform.Find("money").GetComponent<UISprite>();
            UILabel mmoneyLabel = mCollocationCount.transform.Find("moneynum").GetComponent<UILabel>();

            // A days value of 0 marks the time-based option, priced per started hour of the
            // infant's remaining minutes. With needMinutes 130 and a unit cost of 10,
            // CeilToInt(130 / 60.0) is 3, so the label shows 30.
            if (BabyManager.GetInst().Infant.nannyItems[i].days == 0)
            {
                mCollocationtimes.text = ManualLangCommon.GetString(1001049);

                mmoneyLabel.text = (Mathf.CeilToInt(BabyManager.GetInst().Infant.needMinutes / 60.0f) * BabyManager.GetInst().Infant.nannyItems[i].costToken.num).ToString();
            }
            else
            {
                // Otherwise the label shows the day count with a localized suffix, and the price
                // is the flat token cost.
                mCollocationtimes.text = BabyManager.GetInst().Infant.nannyItems[i].days.ToString() + ManualLangCommon.GetString(1001050);

                mmoneyLabel.text = BabyManager.GetInst().Infant.nannyItems[i].costToken.num.ToString();
            }
            mmoneysprite.spriteName = CommonTools.GetTokenTypeSmallIcon(BabyManager.GetInst().Infant.nannyItems[i].costToken.type);
            // A slot click only records the selection; nothing is sent until the main button is
            // pressed.
            UIEventListener.Get(mCollocationCount).onClick = OnCollocationtClick;


        }
        m_CollocationCountaoshu.text = string.Empty;
    }

    private void OnCollocationtClick(GameObject go)
    {
        // Slot names are digits, so int.Parse turns the clicked object's name back into its
        // nannyItems index.
        num=int.Parse(go.name);
    }
          
    void Start()
    {

    }


	void Update () {
	
	}

    public override string DefaultLayer
    {
        get { return "main"; }
    }
    public override string Displayer
    {
        get { return "Main"; }
    }
    public void OnClickClose(GameObject go)
    {
        
        SelfClose(null);
    }

    public override void OnOpenBegin()
    {
        
    }
}
