/*
 * Action that, on Start, sends the story module a CHANGE_ALPHA command with the target alpha and
 * duration in AlphaChangeData, then finishes at once.
 */
using UnityEngine;


internal class StoryUIAlphaChangeAction : ActionBase
{
    float targetValue;
    float time;
    public StoryUIAlphaChangeAction(float value, float time)
    {
        targetValue = value;
        this.time = time;
    }

    public override void Start()
    {
        base.Start();
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineStory.MODULE_ID, XBModuleDefine.DefineStory.CHANGE_ALPHA, new AlphaChangeData(targetValue,time)));

		// Finishing here means the action does not wait for the fade time to pass.
		Finish();
    }

    public class AlphaChangeData
    {
        public float targetValue;
        public float time;

        public AlphaChangeData(float value, float time)
        {
            this.targetValue = value;
            this.time = time;
        }
    }
}
