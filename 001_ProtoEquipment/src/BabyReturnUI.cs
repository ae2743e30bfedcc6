/*
 * Shows a child travel reward. OnStart takes a ChildTravelRewardItem, writes its diary lines and
 * extra text, and fills one reward slot from either its attribute item or its goods item. The
 * slot's click handler depends on which one is shown: an attribute item opens the baby weapon info
 * UI, and a goods item requests goods base info with message 507. Draw sends the reward claim,
 * message 1932, for BabyManager's current Id and closes the panel, while Colse only closes it.
 * Widgets are cached by name in OnPostWidgetAssemble and must exist before OnStart.
 */
using ProtoChild;
using UnityEngine;

public class BabyReturnUI : ASteinUIBase
{
    private GameObject m_Draw;
    private GameObject mCancleBtn;
    private UILabel Diary;
    private GameObject m_Ging;
    private GameObject m_tips_btn;

    UISprite m_frame;
    UIIcon m_icon;
    UILabel m_num;
    UILabel m_Name;
    UILabel m_Propety;
    UILabel m_MoneyNum;
    UILabel m_Diary;
    UILabel m_Precious;
    ChildTravelRewardItem item;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Draw":
                m_Draw = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnConfirmClick;
                break;
            case "Colse":
                mCancleBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                break;
            case "Ging":
                m_Ging = widget.widgetGo;
                break;
            case "Diary":
                m_Diary = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Precious":
                m_Precious = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "tips_btn":
                m_tips_btn = widget.widgetGo;
                // The reward slot's frame, icon, count, property and name are children of tips_btn
                // found by name, so the prefab must contain all five.
                m_frame = m_tips_btn.transform.Find("frame").GetComponent<UISprite>();
                m_icon = m_tips_btn.transform.Find("icon").GetComponent<UIIcon>();
                m_num = m_tips_btn.transform.Find("num").GetComponent<UILabel>();
                m_Propety = m_tips_btn.transform.Find("Property").GetComponent<UILabel>();
                m_Name = m_tips_btn.transform.Find("Name").GetComponent<UILabel>();
                break;
        }
	}

    public override void OnStart(object param = null)
    {
        item = param as ChildTravelRewardItem;

        m_Diary.text = string.Empty;
        // Each diary entry is appended with a trailing newline, so entries a and b give "a\nb\n";
        // an empty list leaves the label empty.
        for (int i=0;i< item.text.Count;i++)
        {
            m_Diary.text += (item.text[i] + "\n");
        }
        if (item.extraText != null)
        {
            m_Precious.text = item.extraText;
        }
        else {
            m_Precious.text = string.Empty;
        }
        // The attribute item wins when both are set. When neither is set, the slot, its click
        // handler and Ging keep whatever state they had before.
        if (item.attributeItem != null)
        {
            m_tips_btn.SetActive(true);
            UIEventListener.Get(m_tips_btn).onClick = OnTrave;

            CommonTools.SetQuality(m_frame, item.attributeItem.quality);
            m_icon.IconID = item.attributeItem.iconId;
            m_num.text = string.Empty;
            // Only the first attribute is shown, as its name, two spaces and its value, so
            // attributes must hold at least one entry.
            m_Propety.text = XBActorCommon.PropertyDefine.GetAttName(item.attributeItem.attributes[0].attriType) + "  " + item.attributeItem.attributes[0].attriValue;
            m_Name.text = item.attributeItem.name;
            m_Ging.SetActive(true);
        }else if(item.goodsItem != null)
        {
            m_tips_btn.SetActive(true);
            UIEventListener.Get(m_tips_btn).onClick = OnGood;

            CommonTools.SetQuality(m_frame, item.goodsItem.qualityType);
            m_icon.IconID = item.goodsItem.imageId;
            m_num.text = item.goodsItem.number.ToString();
            m_Propety.text = string.Empty;
            m_Name.text = item.goodsItem.name;
            m_Ging.SetActive(false);
        }
    }

    public void OnTrave(GameObject go)
    {
        // Passes the same attribute item that OnStart displayed to the weapon info UI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBaby.MODULE_ID,XBModuleDefine.DefineBaby.UI_BABY_WeaponInfo,item.attributeItem);
    }

    public void OnGood(GameObject go)
    {
        // Only sends the info request for the shown goods id; this panel handles no reply.
        ProtoGoods.C0507_GoodsBaseInfoReqMessage amsg = new ProtoGoods.C0507_GoodsBaseInfoReqMessage();
        amsg.goodsId = item.goodsItem.goodsId;

        var ntf = GameServerHelper.GetInstance().GetMessage(507);
        ntf.SetData<ProtoGoods.C0507_GoodsBaseInfoReqMessage>(amsg);
        GameServerHelper.GetInstance().SendMessage(ntf);
    }

	public override void OnOpenBegin()
	{
	}


    protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
    }

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	public override void OnStop(object param = null)
	{
	}

	public override string DefaultLayer
	{
		get { return "main"; }
	}

	public override string Displayer
	{
		get { return "Main"; }
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();       
	}

	public void OnCloseClick(GameObject pObj)
    {
        SelfClose();
    }


    /// <summary>
    /// 领奖
    /// </summary>
    void OnConfirmClick(GameObject pObj)
    {
        C1932_ChildTravelRewardReqMessage msg = new C1932_ChildTravelRewardReqMessage();
        var ntf = GameServerHelper.GetInstance().GetMessage(1932);
        // The claim is keyed by BabyManager's current Id rather than by data from the shown item,
        // and the panel closes right after sending.
        msg.id = BabyManager.GetInst().Id;
        ntf.SetData<C1932_ChildTravelRewardReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(ntf);
        SelfClose();

    }
}
