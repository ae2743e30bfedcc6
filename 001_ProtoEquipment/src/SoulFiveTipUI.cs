/*
 * Tip window whose open and start callbacks do nothing, so it shows only its assembled layout
 * until OnCloseClick closes it.
 */
using ProtoElement;

public class SoulFiveTipUI : ASteinUIBase
{
    #region Define

    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }
    public override UIAnimatorType OpenAnim { get { return UIAnimatorType.Open; } }

    #endregion

    #region Unity Callback

    public override void OnOpenBegin()
    {
    }

    public override void OnStart(object param = null)
    {
    }

    public void OnCloseClick()
    {
        SelfClose();
    }

    #endregion
}
