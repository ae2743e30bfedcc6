/*
 * Shows one partner bond entry, with a name line listing the bond's partners and a detail line.
 * Each partner id is looked up through FellowManager, and the name is colored by whether that
 * partner is active. The detail is shown in black only when activeNum reaches 999 and in grey
 * otherwise. Null content blanks both labels.
 */
using ProtoPartner;

/// <summary>
/// 伙伴数界面模版
/// </summary>
public class FellowGroupFetterTemplate : ASUIItemBase
{
    private UILabel mNameLabel;
    private UILabel mDetailLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Detail":
                mDetailLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            mNameLabel.text = string.Empty;
            mDetailLabel.text = string.Empty;
            return;
        }

        PartnerBondItem item = content as PartnerBondItem;
        PartnerBattleGroupItem battleGroup = FellowManager.GetInst().GetBattleGroup(item.groupId);
        // For example, an activeNum of 999 gives a black detail line and 3 gives a grey one.
        bool flag = item.activeNum >= 999;

        //颜色修改为e16fe2
        string ids = string.Empty;
        // Ids that FellowManager does not know are skipped. Names are wrapped in color tags and
        // joined with two spaces. For ids [1, 2] with partner 1 active and partner 2 not, the
        // first name is pink and the second grey.
        for (int i = 0; i < item.partnerIds.Count; i++)
        {
            int fellowId = item.partnerIds[i];
            PartnerBaseItem itemFellow = FellowManager.GetInst().GetFellow(fellowId);
            if (itemFellow == null)
            {
                continue;
            }
            else
            {
                if (itemFellow.active)
                {
                    //激活
                    ids += "[e16fe2]" + itemFellow.partnerName + "[-]";
                }
                else
                {
                    //未激活
                    ids += "[808080]" + itemFellow.partnerName + "[-]";
                }
            }

            if (i < item.partnerIds.Count - 1)
            {
                ids += "  ";
            }
        }
        string color = flag ? CommonTools.General_Black : "[808080]";
        // The joined names fill localized format 73123, and the whole line is prefixed with the
        // general black color.
        mNameLabel.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(73123), ids);
        mDetailLabel.text = color + item.detail;
    }
}
