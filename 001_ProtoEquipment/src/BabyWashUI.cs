/*
 * Shows a child's attributes as talent bars and sends a talent-add request for the selected
 * attribute. OnStart takes the preselected attribute index as an int param, stores it in both g
 * and num, and builds the panel through SetWashCount. SetWashCount fills in the cost item from
 * BabyManager's Datalist, plus one toggle per attribute. Toggles are set only on the first build,
 * because set flips to false afterwards. While the panel is open, SetWashCount is subscribed to
 * BabyManager.TalentAdd, so each raise rebuilds the bars. Clicking a toggle stores its index in
 * num, and OnWashButClick sends the matching attribute type.
 */
using UnityEngine;
using ProtoChild;
using ProtoGoods;
using Albenor.Commons.Network;

public class BabyWashUI : ASteinUIBase
{
    GameObject m_tips_btn;
    GameObject m_WashCount;
    GameObject m_WashButton;
    UILabel m_Washmiaoshu;
    UISprite m_frame;
    UIIcon m_icon;
    UILabel m_num;
    UILabel m_Name;
    /// <summary>
    /// g is the index given to OnStart and only picks the initially checked toggle; num is the
    /// currently selected attribute index.
    /// </summary>
    int g = 0;
    int num = 0;
    /// <summary>
    /// True until the first SetWashCount pass; later refreshes leave the player's toggle selection
    /// untouched.
    /// </summary>
    bool set = true;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {

            case "tips_btn":
                m_tips_btn = widget.widgetGo;
                m_frame = m_tips_btn.transform.Find("frame").GetComponent<UISprite>();
                m_icon = m_tips_btn.transform.Find("icon").GetComponent<UIIcon>();
                m_num = m_tips_btn.transform.Find("num").GetComponent<UILabel>();
                m_Name = m_tips_btn.transform.Find("Name").GetComponent<UILabel>();
                break;
            case "WashButton":
                m_WashButton = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.OnWashButClick;
                break;
            case "WashCount":
                m_WashCount = widget.widgetGo;
                break;

            case "Washmiaoshu":
                m_Washmiaoshu = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Close":
                UIEventListener.Get(widget.widgetGo).onClick = this.OnClickClose;
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        // param must be a boxed int; the cast throws if it is null or of another type.
        g = (int)param;
        num = g;
        set = true;
        SetWashCount();
    }

    //点击洗点按钮
    private void OnWashButClick(GameObject go)
    {
        // Sends only when a child exists and num falls inside the attribute list.
        if (BabyManager.GetInst().Child != null && num >= 0 && num < BabyManager.GetInst().Child.attributeItem.items.Count)
        {
            C1913_ChildTalentAddReqMessage mReq = new C1913_ChildTalentAddReqMessage();
            mReq.id = BabyManager.GetInst().Id;
            // The request carries the attribute's type, not its index.
            mReq.attributeType = BabyManager.GetInst().Child.attributeItem.items[num].type;
            
                        Notification mes = GameServerHelper.GetInstance().GetMessage(1913);
                        mes.SetData(mReq);
            
                        GameServerHelper.GetInstance().SendMessage(mes);

        }
    }
    //设置界面
    private void SetWashCount()
    {
        C1900_ChildDataListNotifyMessage pt = BabyManager.GetInst().Datalist;
        m_Name.text = CommonTools.GetColorByQuality(pt.addTalentGoodsItem.qualityType) + pt.addTalentGoodsItem.name;
        // Shows the count from GetItemNumByGoodsIdAndType over the required number, e.g. "3/5".
        m_num.text = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(pt.addTalentGoodsItem.goodsId, false) + "/" + pt.addTalentGoodsItem.number;
        m_icon.IconID = pt.addTalentGoodsItem.imageId;
        CommonTools.SetQuality(m_frame, pt.addTalentGoodsItem.qualityType);
        // The handler is reassigned on every rebuild and requests the cost item's info with
        // message 507.
        UIEventListener.Get(m_tips_btn).onClick = delegate (GameObject o)
        {
            C0507_GoodsBaseInfoReqMessage pt1 = new C0507_GoodsBaseInfoReqMessage();
            pt1.goodsId = pt.addTalentGoodsItem.goodsId;
            Notification mes = GameServerHelper.GetInstance().GetMessage(507);
            mes.SetData(pt1);
            GameServerHelper.GetInstance().SendMessage(mes);
        };

        for (int i = 0; i < BabyManager.GetInst().Child.attributeItem.items.Count; i++)
        {
            // Toggles under WashCount are named by index, in the same order as the attribute list.
            UIToggle attribute = m_WashCount.transform.Find(i.ToString()).GetComponent<UIToggle>();
            if (set)
            {
                if (i == g)
                {
                    attribute.Set(true);
                }
                else
                {
                    attribute.Set(false);
                }

            }

            UILabel AttributeName = attribute.transform.Find("Name").GetComponent<UILabel>();
             AttributeName.text = XBActorCommon.PropertyDefine.GetAttName(BabyManager.GetInst().Child.attributeItem.items[i].type)+ManualLangCommon.GetString(55046);
            UIProgressBar WashBar = attribute.transform.Find("WashBar").GetComponent<UIProgressBar>();
            // The fill is talent divided by talentMax as a float, e.g. 30 of 120 gives 0.25.
            WashBar.value = BabyManager.GetInst().Child.attributeItem.items[i].talent /(float)BabyManager.GetInst().Child.attributeItem.items[i].talentMax;
            UILabel wasbarlable = WashBar.transform.Find("Vlvan").GetComponent<UILabel>();
            wasbarlable.text = string.Format("{0}/{1}", BabyManager.GetInst().Child.attributeItem.items[i].talent, BabyManager.GetInst().Child.attributeItem.items[i].talentMax);
            UIEventListener.Get(attribute.gameObject).onClick = this.OnWashCountClick;
        }
        if (set)
        {
            set = false;
        }

        m_Washmiaoshu.text = string.Empty;

    }

    //点击某一个属性
    private void OnWashCountClick(GameObject go)
    {
        // The clicked toggle's name is its attribute index.
        num = int.Parse(go.name);

    }

    public override void OnOpenBegin()
    {
       
    }

    void Start()
    {

    }

    void Update()
    {

    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // SetWashCount reruns whenever TalentAdd is raised, until OnCloseComplete removes it.
        BabyManager.GetInst().TalentAdd += SetWashCount;
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        BabyManager.GetInst().TalentAdd -= SetWashCount;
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
    public void OnClickClose(GameObject pObj)
    {
        this.SelfClose();

    }
}
