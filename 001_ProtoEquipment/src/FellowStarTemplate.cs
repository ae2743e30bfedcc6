/// <summary>
/// 伙伴军阶阶段显示组件
/// </summary>
public class FellowStarTemplate : ASUIItemBase
{
    private UISprite star_yellow;
    private UISprite star_gray;

    #region 

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "star":
                star_yellow = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "bg":
                star_gray = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    /// <summary>
    /// content must be a boxed int. A value of 1 shows the yellow star; any other value hides it.
    /// The star's scale is reset to one on each call.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        int isOpen = (int) content;
        NGUITools.SetActive(star_yellow.gameObject, isOpen == 1);
        star_yellow.transform.localScale = UnityEngine.Vector3.one;
    }

    /// <summary>
    /// When disabled, a child at index 2, if present, is deactivated, unparented and destroyed.
    /// Only that one child is removed, even when more exist.
    /// </summary>
    public void OnDisable()
    {
        if (gameObject.transform.childCount > 2)
        {
            UnityEngine.Transform trans = gameObject.transform.GetChild(2);
            trans.gameObject.SetActive(false);
            trans.parent = null;
            UnityEngine.Object.Destroy(trans.gameObject);
        }
    }

    #endregion
}
