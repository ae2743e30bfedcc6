/*
 * Screen on the "main" layer under the "Main" displayer whose lifecycle overrides do nothing
 * beyond the base calls. Its only behaviour is closing itself through either of two
 * OnClickCloseBtn overloads.
 */
using UnityEngine;
using ProtoCommon;

public class AttributeOverViewUI : ASteinUIBase
{
    /// <summary>
    /// 默认打开层
    /// </summary>
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    /// <summary>
    /// 显示对象
    /// </summary>
    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
    }
    
    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();


    }

    public override void OnStop(object param = null)
    {

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
    }

    /// <summary>
    /// This overload takes a GameObject, which fits the NGUI click-delegate shape, while the
    /// parameterless one below can be bound directly. Both just call SelfClose.
    /// </summary>
    private void OnClickCloseBtn(GameObject go)
    {
        SelfClose();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public void OnClickCloseBtn()
    {
        SelfClose();
    }
}
