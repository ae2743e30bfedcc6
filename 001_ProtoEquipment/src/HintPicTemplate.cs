/*
 * Grid item for hint pictures: each entry's key names the sprite, and its value, prefixed with
 * CommonTools.General_Black, goes into the Text label under that sprite.
 */
using UnityEngine;

/// <summary>
/// 首页提示-介绍图片
/// </summary>
public class HintPicTemplate : ASUIItemBase
{
    private UISprite mPic;
    private UISprite mPic2;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Pic":
                {
                    mPic = widget.widgetGo.GetComponent<UISprite>();
                }
                break;
            case "Pic2":
                {
                    mPic2 = widget.widgetGo.GetComponent<UISprite>();
                }
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        ProtoCommon.StringPairItem msg = content as ProtoCommon.StringPairItem;

        // Even ids use the Pic layout and odd ids use Pic2, so items alternate: id 0 uses Pic, 1
        // uses Pic2, 2 uses Pic.
        if (id % 2 == 0)
        {
            mPic.gameObject.SetActive(true);
            mPic2.gameObject.SetActive(false);
            mPic.spriteName = msg.key;
            var label = mPic.transform.Find("Text").GetComponent<UILabel>();
            label.text = CommonTools.General_Black + msg.value;
        }
        else
        {
            mPic.gameObject.SetActive(false);
            mPic2.gameObject.SetActive(true);
            mPic2.spriteName = msg.key;
            var label = mPic2.transform.Find("Text").GetComponent<UILabel>();
            label.text = CommonTools.General_Black + msg.value;
        }
    }
}
