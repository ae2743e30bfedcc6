/*
 * Shows one verve target, identified by TargetID, with data looked up from SoulManager on every
 * Refresh. The content is the target id as a boxed int, so SetContentImpl unboxes it and
 * refreshes. Refresh can also be called on its own after progress changes. OnGoClick sends a 1021
 * proceed request with the go id that SoulManager maps to this target.
 */
using UnityEngine;
/// <summary>
/// 元魂目標Item
/// </summary>
public class VerveTargetItem : ASUIItemBase
{
    public int TargetID;

    UISprite mSprite;
    UIIcon mIcon;
    // 条件描述
    UILabel mConditionLabel;
    // 人数达成比
    UILabel mRateLabel;
    // 前往按钮
    ButtonWidget mGoBtn;
    // 已完成标志
    GameObject mFlag;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
            case "Sprite":
                mSprite = widget.GetComponent<UISprite>();
                break;
            case "icon":
                mIcon = widget.GetComponent<UIIcon>();
                break;
            case "condition":
                mConditionLabel = (widget as SUILableWidget).lable;
                break;
            case "rate":
                mRateLabel = (widget as SUILableWidget).lable;
                break;
            case "GoBtn":
                mGoBtn = widget as SUIButtonWidget;
                break;
            case "Flag":
                mFlag = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // This is an unboxing conversion, so the content must be a boxed int; anything else
        // throws.
        TargetID = (int)content;
        Refresh();
    }

    public void Refresh()
    {
        ProtoShapeShifting.ShapeShiftingTargetItem item = SoulManager.GetInstance().GetVerveTargetByID(TargetID);

        // An unknown target id leaves every widget showing the previous content.
        if (item != null)
        {
            bool completed = item.progressCur >= item.progressMax;

            mSprite.spriteName = (item.iconId % 10000).ToString();
            mIcon.IconID = item.iconId;

            // Ids whose integer quotient by 100000 is 7 show the sprite instead of the icon. For
            // example, iconId 712345 gives 712345/100000 = 7 and sprite name 712345 % 10000 =
            // 2345.
            NGUITools.SetActive(mSprite.gameObject, item.iconId/100000 == 7);
            NGUITools.SetActive(mIcon.gameObject, item.iconId / 100000 != 7);

            mConditionLabel.text = item.targetDetail;

            string color = item.progressCur >= item.progressMax ? CommonTools.General_Black : CommonTools.Red;
            mRateLabel.text = color + string.Format("({0}/{1})", item.progressCur, item.progressMax);

            mFlag.SetActive(completed);

            // A target without a positive go id never shows the Go button. Otherwise the button
            // shows only until the target is completed.
            if (item.targetGoId <= 0)
            {
                mGoBtn.widgetGo.SetActive(false);
            }
            else
            {
                mGoBtn.widgetGo.SetActive(!completed);
            }
        }
    }

    public void OnGoClick()
    {
        var req = new ProtoProceed.C1021_ProceedGoReqMessage();
        var msg = GameServerHelper.GetInstance().GetMessage(1021);
        req.goId = SoulManager.GetInstance().GetGoIDbyTargetID(TargetID);
        msg.SetData(req);

        GameServerHelper.GetInstance().SendMessage(msg);
    }
}
