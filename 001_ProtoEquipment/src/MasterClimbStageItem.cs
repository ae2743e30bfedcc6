/*
 * Draws one stage cell of a list from an int array of level, current stage, shrink step and top
 * level. The current stage gets the select mark. The top level gets the top background at full
 * size. Every other cell shrinks by 5 percent per step.
 */
using UnityEngine;

public class MasterClimbStageItem : ASUIItemBase
{
    UILabel mStageLabel;
    GameObject mSelect;
    GameObject mCell;
    GameObject mNormalBg;
    GameObject mTopBg;
    int[] stageData;
    /// <summary>
    /// Shrink per step of stageData[2]. For example, step 2 gives a scale of 1 - 2 * 0.05 = 0.9,
    /// and step 20 reaches 0.
    /// </summary>
    float mPerScale = 0.05f;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "current_Label":
                {
                    mStageLabel = (widget as SUILableWidget).lable;
                }
                break;
            case "select_sprite":
                {
                    mSelect = widget.widgetGo;
                }
                break;
            case "bg":
                {
                    mCell = widget.widgetGo;
                }
                break;
            case "normalBg":
                {
                    mNormalBg = widget.widgetGo;
                }
                break;
            case "topBg":
                {
                    mTopBg = widget.widgetGo;
                }
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // The content must be an int array of at least four entries: level, current stage, shrink
        // step and top level.
        stageData = content as int[];
        var level = stageData[0];
        var stage = stageData[1];
        var vi = stageData[2];
        var top = stageData[3];

        mStageLabel.text = level.ToString();
        mSelect.SetActive(level == stage);

        mTopBg.SetActive(level == top);
        mNormalBg.SetActive(!(level == top));

        if (level != top)
            mCell.transform.localScale = Vector3.one * (1f - (vi * mPerScale));
        else
            mCell.transform.localScale = Vector3.one;
    }
}
