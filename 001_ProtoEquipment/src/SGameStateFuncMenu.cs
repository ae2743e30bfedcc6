/*
 * Singleton main state whose enter, exit, update and resume hooks are empty; its only action is
 * sending the core state machine back to the main state on restart.
 */
using Albenor.Commons;
using UnityEngine;
using ProtoMap;

public class SGameStateFuncMenu : AClientMainStateBase
{
    private static SGameStateFuncMenu _instance = null;

    private SGameStateFuncMenu() { }

    public static SGameStateFuncMenu GetInstance()
    {
        if (_instance == null)
        {
            _instance = new SGameStateFuncMenu();
        }
        return _instance;
    }

    public override void OnEnter(object param)
    {

    }

    public override void OnExit(object param)
    {

    }

    public override void Update(float deltaTime)
    {
    }

    public override void RestartGame()
    {
        SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.BACK_TO_MAIN);
    }

    public override void OnAppDidBecomeActive()
    {

    }
}
