/*
 * Renders one slot of the division star row: its content is an int, where nonzero shows the star
 * sprite and zero hides it, and OnDisable removes an attached effect child.
 */
using System;
using UnityEngine;
using ProtoBuf;

public class BattleStarItem : ASUIItemBase
{
    UISprite mStar;

    public BattleStarItem()
    {
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "star":
                {
                    mStar = widget.widgetGo.GetComponent<UISprite>();
                }
                break;

        }
    }

    public override void SetContentImpl(object content)
    {
        // Any nonzero int counts as filled; content must be a boxed int, or the cast throws.
        int isFill = (int)content;
        NGUITools.SetActive(mStar.gameObject, isFill != 0);
    }

    /// <summary>
    /// ugui的特效才可以这样写，NGUI不管（因为在热更新中，无法得到是否是星星特效或者是段位更替特效）
    /// </summary>
    public void OnDisable()
    {
        // The child at index 2 is detached before Destroy, because Destroy runs at frame end and
        // detaching takes it out of the hierarchy at once.
        if (gameObject.transform.childCount > 2)
        {
            Transform effectTran = gameObject.transform.GetChild(2);
            effectTran.gameObject.SetActive(false);
            effectTran.parent = null;
            UnityEngine.Object.Destroy(effectTran.gameObject);
        }
    }
}
