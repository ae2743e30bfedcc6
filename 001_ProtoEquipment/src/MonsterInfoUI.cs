/*
 * A UI screen that overrides the ASteinUIBase lifecycle. It reports a fixed layer and displayer
 * name, passes open-complete, close-complete, widget assembly and manual assembly on to the base
 * class, and closes itself when the close handler runs. The other handlers and update methods take
 * their parameters but do nothing with them.
 */
using UnityEngine;

public class MonsterInfoUI : ASteinUIBase
{
    /// <summary>
    /// Fixed strings returned to the base class. The two names differ only in letter case.
    /// </summary>
    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }

    public override void OnStart(object param = null)
    {

    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStop(object param = null)
    {

    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
    }

    /// <summary>
    /// 关闭
    /// </summary>
    /// <param name="go"></param>
    public void OnClickCloseBtn(GameObject go)
    {
        // Closes this screen through the base class with no parameter.
        SelfClose(null);
    }

    public void OnClickChallengeBtn(GameObject go)
    {
    }

    /// <summary>
    /// 召唤按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnClickSummonBtn(GameObject go)
    {

    }

    /// <summary>
    /// 自绘
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    /// <summary>
    /// 更新数字
    /// </summary>
    /// <param name="type"></param>
    /// <param name="cell"></param>
    private void UpdateNumbers(ItemCellUpdateType type, ItemCell cell)
    {
    }

    private void UpdateConsumeItem()
    {
    }

    public void SetRightInfo()
    {

    }

    public void SetLeftTitleName()
    {

    }

    public void UpdateMonsterInfoItem(KillDevilOrderBossInfo msg)
    {
        
    }


    private void Load3DCharacter(int bipid, string bodypart)
    {
    }
}
