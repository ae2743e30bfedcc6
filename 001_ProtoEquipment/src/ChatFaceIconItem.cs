/*
 * Displays a face icon picked from a numeric id and derives a short face code from the loaded
 * icon. SetContentImpl parses the string content and assigns the icon id. OnIconLoadComplete then
 * computes FaceNameCode and configures any sprite animation. Clicks are reported to the owner as a
 * chat face event.
 */
using UnityEngine;

public class ChatFaceIconItem : ASUIItemBase {

    private UIIcon mIconSprite;
    private string FaceName;
    /// <summary> 转换后的对应表情编码 </summary>
    public string FaceNameCode = null;

    #region override

    public override void OnRemove()
    {
        base.OnRemove();
        if (mIconSprite != null)
        {
            mIconSprite.OnIconSetComplete -= this.OnIconLoadComplete;
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        SteinUIWidgetType type = widget.Type;
        switch (type)
        {
            case SteinUIWidgetType.ICON:
                {
                    mIconSprite = widget.widgetGo.GetComponent<UIIcon>();
                }
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        string result = (string)content;
        // Non-numeric content is ignored, so the previous icon and code remain.
        if (!CommonTools.IsNumic(result))
        {
            return;
        }

        int id = int.Parse(result);
        // Removing before adding guarantees exactly one handler even when content is set
        // repeatedly.
        mIconSprite.OnIconSetComplete -= this.OnIconLoadComplete;
        mIconSprite.OnIconSetComplete += this.OnIconLoadComplete;
        mIconSprite.IconID = id;
    }

    private void OnIconLoadComplete()
    {
        // Unsubscribes so the code runs once per id assignment.
        mIconSprite.OnIconSetComplete -= this.OnIconLoadComplete;

        // Takes the tens and hundreds digits, giving 0–99. For example, 206051 gives 51 / 10 = 5,
        // which becomes "#005", and 40 becomes "#040".
        int FaceID = mIconSprite.IconID % 1000 / 10;
        if (FaceID < 10)
        {
            FaceNameCode = "#00" + FaceID;
        }
        else
        {
            FaceNameCode = "#0" + FaceID;
        }

        //播放帧动画
        if (mIconSprite.GetComponent<UISpriteAnimation>())
        {
            UISpriteAnimation ani = mIconSprite.GetComponent<UISpriteAnimation>();
            // Uses the last four digits divided by ten: 206051 gives 605.
            ani.namePrefix = (mIconSprite.IconID % 10000 / 10).ToString();
            ani.framesPerSecond = 7;
        }
    }

    #endregion

    public void ItemClick()
    {
        InvokeItemEvent((int)ItemEvent.ChatFaceEvent);
    }
}
