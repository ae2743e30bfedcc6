/*
 * Shows the boss health bar and five reward boxes, each tied to a health-percent threshold from a
 * C0493 notify. OnStart reads the full notify once: it sets each box's icon and threshold label
 * and stores the thresholds in percetHp in reverse order, so box 1 uses the last item. RefreshBox,
 * driven by module command 5, later re-reads only the current health and regrays the boxes against
 * those stored thresholds, so it depends on OnStart having run. Both methods need at least five
 * items.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoActivity;

public class BossDpsBox : ASteinUIBase
{
    /// <summary>
    /// The box and label fields are filled by widget name in OnPostWidgetAssemble; the prefab
    /// spells the label names "TopLaber".
    /// </summary>
    private UIIcon m_box1;
    private UIIcon m_box2;
    private UIIcon m_box3;
    private UIIcon m_box4;
    private UIIcon m_box5;

    private UILabel m_top1label;
    private UILabel m_top2label;
    private UILabel m_top3label;
    private UILabel m_top4label;
    private UILabel m_top5label;

    private UISprite m_BossHp;
    private ProtoActivity.C0493_ActivityDpsRewardInfoNotify notify;
    private SteinTimer mInstanceTimer;
    private UILabel m_Time;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {

            case "Box1":
                m_box1 = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "TopLaber1":
                m_top1label = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Box2":
                m_box2 = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "TopLaber2":
                m_top2label = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Box3":
                m_box3 = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "TopLaber3":
                m_top3label = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Box4":
                m_box4 = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "TopLaber4":
                m_top4label = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Box5":
                m_box5 = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "TopLaber5":
                m_top5label = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Time":
                m_Time = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Foreground":
                m_BossHp = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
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

    public override void OnOpenBegin()
    {
    }
    /// <summary>
    /// Thresholds in box order: entry 0 is items[4] and entry 4 is items[0]. OnStart appends them
    /// and RefreshBox reads them by index.
    /// </summary>
    private List<int> percetHp = new List<int>();
    /// <summary>
    /// 当UI打开时被调用
    /// </summary>
    /// <param name="param"></param>
    public override void OnStart(object param = null)
    {
        notify = param as ProtoActivity.C0493_ActivityDpsRewardInfoNotify;
        // curPercentHp is on a 0 to 100 scale, so 35 becomes a fill of 0.35.
        m_BossHp.fillAmount = notify.curPercentHp / 100f;
        // A box counts as reached once health falls to or below its threshold. With curPercentHp
        // 35 and items[4].percentHP 40, box 1 is reached, while a box whose threshold is 20 is
        // not.
        SetChas(m_box1, notify.curPercentHp <= notify.items[4].percentHP ? true : false, 4, m_top1label);
        SetChas(m_box2, notify.curPercentHp <= notify.items[3].percentHP ? true : false, 3, m_top2label);
        SetChas(m_box3, notify.curPercentHp <= notify.items[2].percentHP ? true : false, 2, m_top3label);
        SetChas(m_box4, notify.curPercentHp <= notify.items[1].percentHP ? true : false, 1, m_top4label);
        SetChas(m_box5, notify.curPercentHp <= notify.items[0].percentHP ? true : false, 0, m_top5label);
        // Walking from the last item down keeps percetHp aligned with boxes 1 to 5, matching the
        // order used just above.
        for (int i = notify.items.Count - 1; i >= 0; i--)
        {
            percetHp.Add(notify.items[i].percentHP);
        }


    }

    public void RefreshBox(object param)
    {
        notify = param as ProtoActivity.C0493_ActivityDpsRewardInfoNotify;
        m_BossHp.fillAmount = notify.curPercentHp / 100f;
        UnityEngine.Debug.Log(notify.curPercentHp /100);
        // Only the gray state changes here; icons and labels keep what OnStart set.
        SetSprite(m_box1, notify.curPercentHp <= percetHp[0] ? true : false);
        SetSprite(m_box2, notify.curPercentHp <= percetHp[1] ? true : false);
        SetSprite(m_box3, notify.curPercentHp <= percetHp[2] ? true : false);
        SetSprite(m_box4, notify.curPercentHp <= percetHp[3] ? true : false);
        SetSprite(m_box5, notify.curPercentHp <= percetHp[4] ? true : false);
    }

    /// <summary>
    /// count indexes notify.items. state is passed to GraySprite inverted, so reached boxes get
    /// false and the others get true.
    /// </summary>
    private void SetChas(UIIcon obj, bool state, int count , UILabel utext)
    {
        obj.IconID = notify.items[count].iconId;
        utext.text = string.Format("{0}%", notify.items[count].percentHP);
        if (state)
        {
            ColorUtils.GraySprite(obj.GetComponent<UISprite>(), false);
        }
        else
        {
            ColorUtils.GraySprite(obj.GetComponent<UISprite>(), true);
        }

    }

    private void SetSprite(UIIcon obj, bool state)
    {
        if (state)
        {
            ColorUtils.GraySprite(obj.GetComponent<UISprite>(), false);
        }
        else
        {
            ColorUtils.GraySprite(obj.GetComponent<UISprite>(), true);
        }
    }
}
