/*
 * Module that owns the quiz screens: it registers the main, result and start UIs and routes custom
 * commands to whichever of them is open. A next-question command goes straight to an open main
 * screen. Otherwise the question is parked in nextQuestion, which AnswerMainUI reads when it
 * finishes opening.
 */
using UnityEngine;
public class AnswerQuestionModule : ASteinModuleBase
{
    /// <summary>
    /// Holds at most one pending question. A later command overwrites it, and delivery to an open
    /// screen clears it.
    /// </summary>
    public object nextQuestion;
    public override void ProcessCustomCommand(int operation, object param)
    {
        AnswerMainUI answerui = GetOpennedUi(XBModuleDefine.DefineAnswer.UI_MAIN) as AnswerMainUI;
        switch (operation)
        {
            case XBModuleDefine.DefineAnswer.operRefreshNextQuestion:
                if (answerui != null)
                {
                    answerui.RefreshNextQueastionUI(param);
                    nextQuestion = null;
                }
                else
                {
                    nextQuestion = param;
                }
                break;
            case XBModuleDefine.DefineAnswer.UI_Start_Refresh:
                // A start-panel refresh is dropped when that panel is not open.
                StartQuestionUI startquestionui =  GetOpennedUi(XBModuleDefine.DefineAnswer.UI_Start) as StartQuestionUI;
                if (startquestionui!=null)
                {
                    startquestionui.Refresh(param);
                }
                break;

        }
    }
    protected override void RegistUIs()
    {
        this.RegistUI(new UIRegisttryData(XBModuleDefine.DefineAnswer.UI_MAIN, "AnswerMainUI", typeof(AnswerMainUI), false));
        this.RegistUI(new UIRegisttryData(XBModuleDefine.DefineAnswer.UI_Reward, "AnswerResultUI", typeof(AnswerResultUI), false));
        this.RegistUI(new UIRegisttryData(XBModuleDefine.DefineAnswer.UI_Start, "StartQuestionUI", typeof(StartQuestionUI), false));
    }


    public override int ModuleID
    {
        get { return XBModuleDefine.DefineAnswer.MODULE_ID; }
    }

    public override string ModuleName
    {
        get { return "QuestionSys"; }
    }

}
