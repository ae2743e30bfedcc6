/*
 * One row of the award sidebar. It binds its labels, button, toggle and red-point child by child
 * name, shows the name from an AwardToggleItemVo, and keeps its red point in step with
 * AwardDataManager while the row sits in a list. Clicking the row opens the award panel. For the
 * sign-in row it then sends the sign-in query at once; for any other row it asks the server for
 * that row's panel data at the end of the frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoSign;
using Albenor.Commons.Network;





public class AwardListItem : ASUIItemBase
{
    public UILabel name;
    UILabel name2;
    
    public UnityEngine.GameObject point;

    UIToggle mToggle;

    public UIButton bgBtn;
    public AwardToggleItemVo Data { get; private set; }


    /// <summary>
    /// Subscribes while the row is in the list; OnRemove unsubscribes, so removed rows stop
    /// receiving events.
    /// </summary>
    public override void OnAdd()
    {
        base.OnAdd();
        AwardDataManager.GetInstance().OnRedPointRoleInvoke += OnRedPointChangeInVoke;
    }

    public override void OnRemove()
    {
        base.OnRemove();
        AwardDataManager.GetInstance().OnRedPointRoleInvoke -= OnRedPointChangeInVoke;
    }

    /// <summary>
    /// 红点变化调用
    /// </summary>
    void OnRedPointChangeInVoke()
    {
        // Does nothing until SetContentImpl assigns Data; after that the point shows exactly when
        // the row's UI_Type is in the red-point set.
        if (Data != null)
        {
            if (AwardDataManager.GetInstance().mRedPointList.Contains(Data.UI_Type))
            {
                point.SetActive(true);
            }
            else
            {
                point.SetActive(false);
            }
        }   
    }


    /// <summary>
    /// Name2 and Point are optional; the BG child supplies both the click button and the toggle.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        
        switch (widget.widgetGo.name)
        {
            case "Name":
                name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name2":
                name2 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "BG":
                
                bgBtn = widget.widgetGo.GetComponent<UIButton>();
                EventDelegate.Add(bgBtn.onClick,ClickBG);
                mToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Point":
                point = widget.widgetGo;
                break;
        }
    }


    /// <summary>
    /// Refreshes the red point right away, so a reused row does not keep the previous entry's
    /// state.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        Data = content as AwardToggleItemVo;
        name.text = Data.Name;
        if (name2 != null)
        {
            name2.text = Data.Name;
        }

        OnRedPointChangeInVoke();
    }

    /// <summary>
    /// Runs the button's click handlers directly and marks the toggle selected, as if the row had
    /// been tapped.
    /// </summary>
    public void ExeClick()
    {
        if (bgBtn != null)
        {
            EventDelegate.Execute(bgBtn.onClick);
        }

        if (mToggle != null)
        {
            mToggle.Set(true);
        }
        
    }

    public void UnClick()
    {
        if (mToggle != null)
        {
            mToggle.Set(false);
        }

    }


    void ClickBG()
    {
 
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.OP_OPEN_AWARD_PANEL);
        //点击的是 签到 就立刻发一个查询包
        if (name.text == ManualLangCommon.GetString(44722))
        {
            C0910_SignPanelReqMessage msg = new C0910_SignPanelReqMessage();

            Notification notification1 = GameServerHelper.GetInstance().GetMessage(910);
            notification1.SetData<C0910_SignPanelReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(notification1);
        }
        else
        {
            StartCoroutine(YieldExe());
        }



    }


   /// <summary>
   /// Waits until the end of the frame, then ReAward stores this row's UI_Ids in mID and sends
   /// message 1012.
   /// </summary>
   IEnumerator YieldExe()
    {
        yield return new WaitForEndOfFrame();
        AwardDataManager.GetInstance().ReAward(Data.UI_Ids);
    }


}
