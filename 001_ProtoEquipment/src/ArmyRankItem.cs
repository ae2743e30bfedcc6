/*
 * Renders one grade in an army rank list and reports clicks back to the army rank module. The
 * content is a GradeDataItem whose name fills both labels and whose grade id is used directly as
 * the icon sprite name. Comparing that id with ArmyRankManager's current rank picks the layout.
 * Passed grades show the first panel at 0.8 scale, the current grade shows it at full scale, and
 * later grades show the second panel instead.
 */
using UnityEngine;

public class ArmyRankItem : ASUIItemBase
{
    private GameObject mPanel;
    private UILabel mName;
    private UISprite mIcon;
    private GameObject mFocus;
    private UILabel mName2;
    private GameObject mPanel2;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Panel":
                mPanel = widget.widgetGo;
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Focus":
                mFocus = widget.widgetGo;
                break;
            case "Panel2":
                mPanel2 = widget.widgetGo;
                break;
            case "Name2":
                mName2 = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        ProtoGrade.GradeDataItem item = content as ProtoGrade.GradeDataItem;
        mName.text = item.gradeName;
        mName2.text = item.gradeName;

        // The grade id is the sprite name, so grade 4 uses sprite "4".
        mIcon.spriteName = item.gradeId.ToString();
        mIcon.MakePixelPerfect();
        if (item.gradeId < ArmyRankManager.GetInst().curArmyRankID)
        {
            mPanel.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            mPanel.SetActive(true);
            mPanel2.SetActive(false);
        }
        else if (item.gradeId > ArmyRankManager.GetInst().curArmyRankID)
        {
            mPanel.SetActive(false);
            mPanel2.SetActive(true);
        }
        else
        {
            mPanel.transform.localScale = new Vector3(1f, 1f, 1f);
            mPanel.SetActive(true);
            mPanel2.SetActive(false);
        }
    }

    public void OnClickSelect()
    {
        // Passes the cell's current data to the army rank module's click operation.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineArmyRank.MODULE_ID, XBModuleDefine.DefineArmyRank.operClickItem, _itemData);
    }
}
