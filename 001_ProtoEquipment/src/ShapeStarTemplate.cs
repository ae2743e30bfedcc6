/*
 * One star in a row. The content is an int: 1 shows the yellow star and any other value hides it.
 * Each set also resets the yellow star's scale to one.
 */
using UnityEngine;

public class ShapeStarTemplate : ASUIItemBase
{
    private UISprite star_yellow;
    private UISprite star_gray;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "star_yellow":
                star_yellow = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "star_gray":
                star_gray = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }
    public override void SetContentImpl(object content)
    {
        int num = (int)content;

        NGUITools.SetActive(star_yellow.gameObject, num == 1);

        star_yellow.transform.localScale = Vector3.one;
    }

    public void OnDisable()
    {
        // Any third child, beyond the two assembled stars, is destroyed when the star is disabled.
        if (this.gameObject.transform.childCount > 2)
        {
            DestroyImmediate(this.gameObject.transform.GetChild(2).gameObject);
        }  
    }

  }
