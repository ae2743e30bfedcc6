/*
 * Action that, on Start, sends the story module a PLAY_FX command carrying the effect id and 2D
 * position wrapped in UIfxAction, then finishes in the same call.
 */
using UnityEngine;



internal class PlayUIFxAction : ActionBase
{
    int resId;
    Vector2 pos;
    public PlayUIFxAction(int fxId, Vector2 pos)
    {
        this.resId = fxId;
        this.pos = pos;
    }

    public override void PreLoad()
    {
        base.PreLoad();
    }

    public override void Start()
    {
        base.Start();
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineStory.MODULE_ID, XBModuleDefine.DefineStory.PLAY_FX, new UIfxAction(resId,pos)));

       // There is no wait for the effect: IsFinished is true as soon as Start returns.
       Finish();
    }

    public class UIfxAction
    {
        public int resId;
        public Vector2 pos;

        public UIfxAction(int fxId, Vector2 pos)
        {
            this.resId = fxId;
            this.pos = pos;
        }
    }
}
