/*
 * One entry in HuangFeiMain's queen list. SetContentImpl takes a QueenBaseDataItem and shows its
 * name, chapter name and icon. When its state is false, it grays the portrait and deactivates the
 * whole entry, so only entries whose state is true stay visible. Clicking the portrait sends
 * request 941 for that queen.
 */
using UnityEngine;

public class HuangItem : ASUIItemBase 
{

    ProtoQueen.C0941_QueenDataRespMessage mQuee;
    ProtoQueen.C0940_QueenDataNotifyMessage mQueeC;
    ProtoQueen.QueenBaseDataItem mBase;
    UIIcon mPrint;
    GameObject mLock;
    UILabel mName;
    UILabel mContent;
    GameObject mSelect;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "slect":
                mSelect = widget.widgetGo;
                break;
                case "Print":  
                    mPrint = widget.widgetGo.GetComponent<UIIcon>();
                    UIEventListener.Get(mPrint.gameObject).onClick = delegate(GameObject go)
                    {
                        ProtoQueen.C0941_QueenDataReqMessage m_Temp = new ProtoQueen.C0941_QueenDataReqMessage();
                        // The requested id is the item's id plus one, mirroring the queenId - 1
                        // index in HuangFeiMain, so id 0 asks for queen 1.
                        m_Temp.queenId = GetComponent<HuangItem>().id+1;
                        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(941);
                        notification.SetData<ProtoQueen.C0941_QueenDataReqMessage>(m_Temp);
                        GameServerHelper.GetInstance().SendMessage(notification);
                    };
                    break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>(); 
                break;
            case "Content":  
                mContent = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mBase = content as ProtoQueen.QueenBaseDataItem;
        // The shared messages come from HuangFeiManager, so HuangFeiMain's OnStart must have set
        // QueenC first.
        mQuee = HuangFeiManager.GetInst().QueenC;
        mQueeC = HuangFeiManager.GetInst().Queen;
        mName.text = mBase.queenName;
        mContent.text = mBase.chapterName; 
        mPrint.IconID = mBase.iconId; 
        if (mBase.state)
        {
            mPrint.gameObject.GetComponent<UISprite>().GraySprite(false);
            gameObject.SetActive(true);
        }
        else
        {
            mPrint.gameObject.GetComponent<UISprite>().GraySprite(true);
            gameObject.SetActive(false);
        }
    }



    void Start()
    {

    }

    void Update()
    {

    }

}
