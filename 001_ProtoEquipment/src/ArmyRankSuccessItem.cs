/*
 * Fills one entry of a rank list from a grade data item: the name label, an icon sprite named
 * after the grade id, and a focus marker shown only for the player's current rank.
 */
using UnityEngine;

public class ArmyRankSuccessItem : ASUIItemBase
{
    UILabel mName;
    UISprite mIcon;
    GameObject mFocus;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {

            case "Name":
                {
                    mName = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "Icon":
                {
                    mIcon = widget.widgetGo.GetComponent<UISprite>();
                }
                break;
            case "Focus":
                {
                    mFocus = widget.widgetGo;
                }
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Null content leaves the previous display as it was.
        if (content == null) return;
        {
            var item = content as ProtoGrade.GradeDataItem;
            mName.text = item.gradeName;
            // Sprite names are the grade id as text, so grade 3 uses sprite "3", which is then
            // resized to its native pixel size.
            mIcon.spriteName = item.gradeId.ToString();
            mIcon.MakePixelPerfect();
            mFocus.SetActive(item.gradeId == ArmyRankManager.GetInst().curArmyRankID);
        }
    }
}
