/*
 * Sets a row's label text, makes it fully transparent, and fades the row in with iTween after a
 * delay that grows with id; OnRemove stops those tweens.
 */
using UnityEngine;

public class NpcIntroTemplate : ASUIItemBase
{
    private UILabel mLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Label":
                this.mLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            UnityEngine.Debug.Log("data is null");
            return;
        }
        string _content = content as string;
        mLabel.text = _content;
        mLabel.color = new Color(1f, 1f, 1f, 0);
        // The delay is 0.2 + 1.2 * id seconds, matching the 1.2 s fade: id 0 starts at 0.2 s and
        // id 1 at 1.4 s, just as the previous row finishes.
        iTween.FadeTo(gameObject, iTween.Hash("alpha", 1, "time", 1.2f, "delay", 0.2f + id * 1.2f, "oncompletetarget", gameObject));
    }

    public override void OnRemove()
    {
        base.OnRemove();
        iTween.Stop(gameObject);
        iTween.Stop(mLabel.gameObject);
    }
}
