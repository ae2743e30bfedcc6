/*
 * A single entry in the improve-self detail list. It shows one of two layouts: a star panel when
 * starDisplay is set, or a score panel with a grade sprite and progress bar when only scoreDisplay
 * is set. The Goto button is shown only for a positive goId. Clicking it, or calling GuideAction,
 * sends request 1021 with that goId, marks the entry's toggle on, and tells ImproveSelfModule to
 * close its page.
 */
using UnityEngine;
using ProtoStrong;
using ProtoProceed;

public class ImproveSelfContantItem : ASUIItemBase {

	private GameObject m_pBtn;
	private UISprite m_pIcon;
	public GameObject m_pGoto;

	private GameObject m_pType1;
	private GameObject m_pType2;

	private UILabel m_pType1Name;
	private UISprite m_pType1State;
	private UIProgressBar m_pType1Bar;

	private UILabel m_pType2Name;
	private UILabel m_pType2Des;
	private GameObject m_pType2Stars;

	private StrongItemItem  m_pItemData;

    /// <summary>
    /// Indexed by scoreDisplay.grade, and with six entries the grade must be 0 to 5.
    /// </summary>
    private string[] score_sprite = 
    {
        "tg_bq_pt","tg_bq_lh","tg_bq_yx","tg_bq_wm","tg_bq_cs","tg_bq_df",
    };

    private int[] score_string =
    {
        59003,59004,59005,59006,59007,59008
    };


    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.data.type)
        {
            case SteinUIWidgetType.NGUIWIDGET:
                {
                    switch (widget.widgetGo.name)
                    {
                        case "Btn":
                            m_pBtn = widget.widgetGo;
                            break;
                        case "Sprite":
                            m_pIcon = widget.widgetGo.GetComponent<UISprite>();
                            break;
                        case "Goto":
                            m_pGoto = widget.widgetGo;
                            UIEventListener.Get(m_pGoto).onClick = OnGoToClick;
                            break;
                        case "Type1":
                            m_pType1 = widget.widgetGo;
                            break;
                        case "Type2":
                            m_pType2 = widget.widgetGo;
                            break;
                        case "Type1Name":
                            m_pType1Name = widget.widgetGo.GetComponent<UILabel>();
                            break;
                        case "State":
                            m_pType1State = widget.widgetGo.GetComponent<UISprite>();
                            break;
                        case "Bar":
                            m_pType1Bar = widget.widgetGo.GetComponent<UIProgressBar>();
                            break;
                        case "Type2Name":
                            m_pType2Name = widget.widgetGo.GetComponent<UILabel>();
                            break;
                        case "Type2Des":
                            m_pType2Des = widget.widgetGo.GetComponent<UILabel>();
                            break;
                        case "Star":
                            m_pType2Stars = widget.widgetGo;
                            break;
                    }
                    break;
                }
        }
    }

    public override void SetContentImpl(object content)
    {
        m_pItemData = content as StrongItemItem;

        m_pBtn.GetComponent<UIToggle>().Set(false);

        // One name is written to both layouts, so it is right whichever layout is shown.
        m_pType1Name.text = m_pType2Name.text = m_pItemData.itemName;
        m_pIcon.spriteName = (m_pItemData.iconId%10000).ToString();

        // starDisplay wins when both are set. When neither is set, both panels keep their current
        // state.
        if (m_pItemData.starDisplay != null)
        {
            NGUITools.SetActive(m_pType2, true);
            NGUITools.SetActive(m_pType1, false);

            m_pType2Des.text = m_pItemData.starDisplay.desc;
            // Star children are lit by index, so start 3 with five children shows the first three.
            for(int i=0; i<m_pType2Stars.transform.childCount;i++)
            {
                m_pType2Stars.transform.GetChild(i).gameObject.SetActive(i < m_pItemData.starDisplay.start);
            }
        }
        else if (m_pItemData.scoreDisplay != null)
        {
            NGUITools.SetActive(m_pType2, false);
            NGUITools.SetActive(m_pType1, true);
            
            m_pType1State.spriteName = score_sprite[m_pItemData.scoreDisplay.grade];
            // Cast to float before dividing, so 450 of 600 gives 0.75.
            m_pType1Bar.value = (float)m_pItemData.scoreDisplay.currentScore / m_pItemData.scoreDisplay.recommendScore;
        }

        NGUITools.SetActive(m_pGoto, m_pItemData.goId > 0);
    }

    /// <summary>
    /// Performs the same action as a Goto click, without a click event.
    /// </summary>
    public void GuideAction()
    {
        OnGoToClick(m_pGoto);
    }

	public void OnGoToClick(GameObject pObj)
	{
		C1021_ProceedGoReqMessage data = new C1021_ProceedGoReqMessage();	
		Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1021);
		data.goId = m_pItemData.goId; 
		notification.SetData(data);
		GameServerHelper.GetInstance().SendMessage(notification);
        m_pBtn.GetComponent<UIToggle>().value = true;

        // Closes the page through the module's CLOSE command, which does nothing when the page is
        // not open.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineImproveSelf.MODULE_ID, XBModuleDefine.DefineImproveSelf.CLOSE);
    }
}
