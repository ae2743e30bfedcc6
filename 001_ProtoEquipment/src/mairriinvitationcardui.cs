/*
 * Shows an invitation card for a quest. OnStart stores the quest id from the open parameter, and
 * Update enables the fade tween once the background width reaches 870. OnGotoClose sends a quest
 * help request, message 593, for the stored quest.
 */
using UnityEngine;

public class MairriInvitationCardUI : ASteinUIBase {
    private TweenAlpha alp;
    private UISprite m_bg;
    private int mQuestID;

    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
            case "Sprite":
                alp = widget.widgetGo.GetComponent<TweenAlpha>();
                break;
            case "bg":
                m_bg = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    private void Start() {
    }

    private void Update() {
        // Polled every frame; the tween is enabled only when the width equals exactly 870.
        if (m_bg.width == 870) {
            alp.enabled = true;
        }
    }

    public override string DefaultLayer {
        get { return "main"; }
    }

    public override string Displayer {
        get { return "Main"; }
    }

    public void OnGotoClose() {
        ProtoQuest.C0593_QuestCondHelpReqMessage itemReq = new ProtoQuest.C0593_QuestCondHelpReqMessage();
        var req = GameServerHelper.GetInstance().GetMessage(593);
        itemReq.questId = this.mQuestID;
        req.SetData(itemReq);
        GameServerHelper.GetInstance().SendMessage(req);
    }

    public void OnClickClose() {
        SelfClose();
    }

    public override void OnStart(object param = null) {
        // The parameter must be a boxed int, because unboxing any other type throws.
        this.mQuestID = (int)param;
    }

    public override void OnOpenBegin() {
    }
}
