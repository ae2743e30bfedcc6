/*
 * Places one face inside a chat line and shows it as an animated icon. SetContentImpl takes a
 * ChatFace, moves the item to its position and sets an icon id built from the face id. When the
 * icon finishes loading, OnIconLoadComplete sizes it into a square of the face's size and sets the
 * animation prefix.
 */
using UnityEngine;

/// <summary>
/// 表情item
/// </summary>
public class ChatFaceItem : ASUIItemBase {

    private UIIcon mIconSprite;
    private ChatFace mFace;

    #region override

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

    /// <summary>
    /// Unity calls this on destruction; it detaches a handler left pending if the icon never
    /// finished loading.
    /// </summary>
    private void OnDestroy()
    {
        if (mIconSprite != null)
        {
            mIconSprite.OnIconSetComplete -= this.OnIconLoadComplete;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        mFace = content as ChatFace;
        // The position is applied even when no icon widget was found.
        transform.localPosition = mFace.mPos;

        if (mIconSprite != null )
        {//表情图片id  206000 + mFace.mID * 10 + 1;
            mIconSprite.OnIconSetComplete -= this.OnIconLoadComplete;
            mIconSprite.OnIconSetComplete += this.OnIconLoadComplete;
            // For example, face 5 gives 206051.
            mIconSprite.IconID = 206000 + mFace.mID * 10 + 1;
        }
    }

    private void OnIconLoadComplete()
    {
        mIconSprite.OnIconSetComplete -= this.OnIconLoadComplete;
        // Sizing waits for the load so the loaded sprite does not override the requested square
        // size.
        mIconSprite.UISprite.height = mFace.mSize;
        mIconSprite.UISprite.width = mFace.mSize;

        //播放帧动画
        if (mIconSprite.GetComponent<UISpriteAnimation>())
        {
            UISpriteAnimation ani = mIconSprite.GetComponent<UISpriteAnimation>();
            // 206051 gives 6051 / 10 = 605.
            ani.namePrefix = (mIconSprite.IconID % 10000 / 10).ToString();  //锁定低3位数
            ani.framesPerSecond = 7;
        }

    }

    #endregion
}
