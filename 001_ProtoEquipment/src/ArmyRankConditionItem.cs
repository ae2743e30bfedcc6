/*
 * Renders one requirement row for reaching the next army rank. Widgets are cached by type rather
 * than name, so the row expects one label and one button. SetContentImpl takes a condition status
 * and hides the button once the condition is met. It then finds the matching condition of grade
 * curArmyRankID + 1 in ArmyRankManager and writes that condition's detail with either a completion
 * tag or current/max progress.
 */
using UnityEngine;

public class ArmyRankConditionItem : ASUIItemBase
{
    private UILabel desLbl;
    private GameObject gotoBtn;

    private ProtoGrade.GradeCondDataItem _citem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type)
        {
            case SteinUIWidgetType.Label:
                desLbl = (widget as SUILableWidget).lable;
                break;
            case SteinUIWidgetType.Button:
                gotoBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = GoToBtnOnClick;
                break;
        }
    }

    void GoToBtnOnClick(GameObject go)
    {
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        ProtoGrade.GradeCondItem item = content as ProtoGrade.GradeCondItem;
        if (item.result)
        {
            gotoBtn.SetActive(false);
        }
        else
        {
            gotoBtn.SetActive(true);
        }
        ProtoGrade.GradeDataItem tmp = ArmyRankManager.GetInst().GetArmyRankDataById(ArmyRankManager.GetInst().curArmyRankID + 1);
        // If no data exists for the next grade, the label keeps its old text.
        if (tmp == null)
        {
            return;
        }
        // Matching is by condType. If several next-grade conditions share a type, the last one
        // wins; with no match, the label is left untouched.
        for (int k = 0; k < tmp.condItem.Count; k++)
        {
            if (tmp.condItem[k].condType == item.condType)
            {
                _citem = tmp.condItem[k];
                if (item.result)
                {
                    desLbl.text = string.Format("[d69c82]*{0}{1}", tmp.condItem[k].detail, "(" + ManualLangCommon.GetString(24001) + ")");
                }
                else
                {
                    // An unmet condition shows its progress, so curValue 3 and maxValue 10 give
                    // "(3/10)" after the detail.
                    desLbl.text = string.Format("[d69c82]*{0}({1}/{2})", tmp.condItem[k].detail, item.curValue, item.maxValue);
                }
            }
        }
    }

    private void SendGetDailyQuestInfo(int activityID)
    {
        ProtoActivity.C0469_ActivityInfoReqMessage msg = new ProtoActivity.C0469_ActivityInfoReqMessage();
        msg.activityId = activityID;
        Albenor.Commons.Network.Notification notice = GameServerHelper.GetInstance().GetMessage(469);
        notice.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notice);
    }
}
