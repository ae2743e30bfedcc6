/*
 * Invasion entry panel built from a C0550 response: it shows the description and one enter button
 * per invade entry, and sends an enter request for the chosen entry. OnPostWidgetAssemble finds
 * the button group, info label and close button. OnStart then reuses the group's existing children
 * as buttons, so the prefab's child count caps how many entries can be shown.
 */
using UnityEngine;

public class EvilInvadeUI : ASteinUIBase
{
    private GameObject mEnterGroup;
    private UILabel mInfo;
    private GameObject mHelp;
    private GameObject mClose;

    public override void OnStart(object param = null)
    {
        ProtoActivity.C0550_ActivityInvadeRespMessage pInvadePanel = param as ProtoActivity.C0550_ActivityInvadeRespMessage;
        mInfo.text = pInvadePanel.detail;
        int index = 0;
        // Children are matched to entries in order. Children past the entry count are hidden, and
        // entries past the child count get no button.
        foreach(Transform item in mEnterGroup.transform)
        {
            if (index < pInvadePanel.invadeItem.Count)
            {
                // A fresh copy per pass is needed because index is declared outside the loop and
                // keeps changing; a handler capturing index would see its final value.
                int itemIndex = index;
                item.gameObject.SetActive(true);
                item.gameObject.GetComponentInChildren<UILabel>().text = pInvadePanel.invadeItem[index].indexName;
                // Assigning onClick replaces any handler from an earlier OnStart, so reopening the
                // panel does not stack requests.
                UIEventListener.Get(item.gameObject).onClick = delegate(GameObject o)
                {
                    ProtoActivity.C0551_ActivityInvadeEnterReqMessage pEnterMessage = new ProtoActivity.C0551_ActivityInvadeEnterReqMessage();
                    pEnterMessage.indexId = pInvadePanel.invadeItem[itemIndex].indexId;
                    Albenor.Commons.Network.Notification msg = GameServerHelper.GetInstance().GetMessage(551);
                    msg.SetData(pEnterMessage);
                    GameServerHelper.GetInstance().SendMessage(msg);
                    // The request goes out and the panel closes without waiting for a reply.
                    SelfClose();
                };
            }
            else
            {
                item.gameObject.SetActive(false);
            }
            index++;
        }
    }

    public override void OnOpenBegin()
    {
        
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    #region UI

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch(widget.widgetGo.name)
        {
            case "Close":
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                    {
                        SelfClose();
                    }; 
                break;
            case "EnterGroup":
                mEnterGroup = widget.widgetGo;
                break;
            case "Info":
                mInfo = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Help":
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                {
                };
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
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
    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.FullScreen;
        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override void OnStop(object param = null)
    {
        
    }

    #endregion
}
