/*
 * Represents one group button inside a final-stage phase card. Refresh stores the phase, shows the
 * background that matches it and sets the label. OnClickSelect sends a rank request to the server
 * with that stored phase and this item's id. Refresh has to run before a click, because the
 * request uses the phase it saved.
 */
using UnityEngine;

public class TombKingMainFinalGroup : ASUIItemBase
{
    private UIToggle mBtn;
    private GameObject mBg2;
    private GameObject mBg3;
    private GameObject mBg4;
    private UILabel mNameLabel;
    private int mPhaseID;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Btn":
                {
                    mBtn = widget.widgetGo.GetComponent<UIToggle>();
                    break;
                }
            case "Bg2":
                {
                    mBg2 = widget.widgetGo;
                    break;
                }
            case "Bg3":
                {
                    mBg3 = widget.widgetGo;
                    break;
                }
            case "Bg4":
                {
                    mBg4 = widget.widgetGo;
                    break;
                }
            case "Name":
                {
                    mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
    }

    /// <summary>
    /// Exactly one of the three backgrounds is active for phases 2, 3 and 4. For any other phase
    /// all three are hidden. The toggle is reset to off on every refresh.
    /// </summary>
    public void Refresh(int phase)
    {
        mPhaseID = phase;
        mBtn.Set(false);
        mBg2.SetActive(phase == 2);
        mBg3.SetActive(phase == 3);
        mBg4.SetActive(phase == 4);
        // Phase 4 uses one fixed localized name. Other phases format string 94219 with id plus
        // one, so group id 0 is shown as 1.
        if (phase == 4)
        {
            mNameLabel.text = ManualLangCommon.GetString(94220, false);
        }
        else
        {
            mNameLabel.text = string.Format(ManualLangCommon.GetString(94219, false), (id + 1));
        }
    }

    /// <summary>
    /// The request carries the stored phase and the raw id as groupId. The label shows id + 1 while
    /// the request sends id, so the group labelled 1 goes out as groupId 0.
    /// </summary>
    public void OnClickSelect()
    {
        var request = new ProtoFourSeas.C2101_FourSeasRankMoreReqMessage();
        request.phaseId = mPhaseID;
        request.groupId = id;
        var message = GameServerHelper.GetInstance().GetMessage(2101);
        message.SetData<ProtoFourSeas.C2101_FourSeasRankMoreReqMessage>(request);
        GameServerHelper.GetInstance().SendMessage(message);
    }
}
