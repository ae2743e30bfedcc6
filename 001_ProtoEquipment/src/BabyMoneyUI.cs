/*
 * Shows a confirmation popup for a child speed-up. OnStart takes a
 * C1904_ChildSpeedUpQueryRespMessage and shows its token icon and amount. The Yes button sends a
 * C1905_ChildSpeedUpReqMessage under message id 1905 and closes the popup, while Close only closes
 * it. The labels are cached by widget name in OnPostWidgetAssemble, so they must be assembled
 * before OnStart runs. GoodBaby holds a goods id, count, image id and quality; GoodBaByUIPanel
 * fills one and hands it to BabyManager.
 */
using UnityEngine;
using ProtoChild;

public class BabyMoneyUI : ASteinUIBase
{

    UISprite m_icon;
    UILabel m_Name;
    GameObject m_yes;
    GameObject m_colose;

    C1904_ChildSpeedUpQueryRespMessage chsp;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch(widget.widgetGo.name)
        {
            case "Icon":
                m_icon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Name":
                m_Name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Yes":
                m_yes = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnOKClose;
                break;
            case "Close":
                m_colose = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickClose;
                break;
        }
    }
	public override void OnOpenBegin() 
    {

	}

	public override void OnStart(object param = null) 
    {
        // param must be a C1904_ChildSpeedUpQueryRespMessage with a tokenItem, because both are
        // read with no check; the small icon name comes from the token type.
        chsp = param as C1904_ChildSpeedUpQueryRespMessage;
        m_icon.spriteName = CommonTools.GetTokenTypeSmallIcon(chsp.tokenItem.type);
        m_Name.text = chsp.tokenItem.num.ToString();
    }

	public override string DefaultLayer 
	{
		get { return "main"; }
	}

	public override string Displayer 
    {
        get { return "Main"; }
    }


    public void OnOKClose(GameObject go)
    { 
        // No fields are set on the request, and the popup closes right after sending without
        // waiting for any reply.
        C1905_ChildSpeedUpReqMessage req = new C1905_ChildSpeedUpReqMessage();

        var ntf = GameServerHelper.GetInstance().GetMessage(1905);
        ntf.SetData<C1905_ChildSpeedUpReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(ntf);
        SelfClose();
    }
    public void OnClickClose(GameObject go)
    {
        SelfClose();
    }

}

public class GoodBaby
{
    private int goodid;
    private int num;
    private int imageid;
    private int qualityType;
    public int Goodid
    {
        get { return goodid; }
        set { goodid = value; }
    }
    public int Num
    {
        get { return num; }
        set { num = value; }
    }
    public int Imageid
    {
        get { return imageid; }
        set { imageid = value; }
    } 
    public int QualityType
    {
        get { return qualityType; }
        set { qualityType = value; }
    }
}
