/*
 * Loading state shown before the function menu. It reports progress through IProgressObject from
 * one part, scene loading, scaled by SCENE_LOADING_WEIGHT. Scene load events update that part
 * until LoadComplete, which switches the state machine to FUNC_MENU. RestartGame switches to
 * BACK_TO_MAIN instead.
 */
using UnityEngine;

public class SClientStateFunctionMenuLoading : AClientMainStateBase, IProgressObject
{
    private static SClientStateFunctionMenuLoading _instance = null;

    public static SClientStateFunctionMenuLoading GetInstance()
    {
        if (_instance == null)
        {
            _instance = new SClientStateFunctionMenuLoading();
        }
        return _instance;
    }

    private SClientStateFunctionMenuLoading() { }

    private const float SCENE_LOADING_WEIGHT = 1.0f;

    enum ProgressPart
    {
        SceneLoading
    };

    private float _sceneLoadingProgress;

    #region implement of IProgressObject

    public event ProgressChangeDele OnProgressChange;
    public float Progress
    {
        // With the weight of 1.0 the total equals the scene progress. For example, 0.4 from the
        // scene loader reports 0.4.
        get { return _sceneLoadingProgress * SCENE_LOADING_WEIGHT; }
    }
    public void ResetProgress()
    {
        _sceneLoadingProgress = 0;
    }

    void InvokeProgressChange()
    {
        // Listeners are notified only if at least one is subscribed, so a null event is never
        // invoked.
        if (OnProgressChange != null)
        {
            OnProgressChange(Progress);
        }
    }

    void UpdateProgress(ProgressPart type, float progress)
    {
        switch (type)
        {
            case ProgressPart.SceneLoading:
                _sceneLoadingProgress = progress;
                break;
        }
        InvokeProgressChange();
    }

    #endregion

    bool _canStartInit;

    public override void Update(float deltaTime)
    {
        // _canStartInit is set by OnLoadingUIOpened. StartInit clears it, so it runs once for each
        // time the flag is set.
        if (_canStartInit)
        {
            StartInit();
        }
    }

    public override void OnEnter(object param)
    {
        // Resetting on entry stops the previous load's progress from showing at the start of this
        // one.
        ResetProgress();
        SimpleBgmManager.GetInstance().CrossFade(2);   //改变背景音乐
    }

    public override void OnExit(object param)
    {
    }

    public override void RestartGame()
    {
        SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.BACK_TO_MAIN, null);
    }

    /// <summary>
    /// 开启 loading 窗口
    /// </summary>
    private void OnLoadingUIOpened()
    {
        _canStartInit = true;
    }

    private void StartInit()
    {
        _canStartInit = false;
    }

    private void HandleOnSceneLoadEvent(SceneLoadEventType eventType, float progress)
    {
        // LoadComplete moves straight on to the function menu without a final progress update.
        // Every other event type only updates the progress value.
        if (eventType == SceneLoadEventType.LoadComplete)
        {
            OnFuncMenuSceneReady();
        }
        else
        {
            UpdateProgress(ProgressPart.SceneLoading, progress);
        }
    }

    private void OnFuncMenuSceneReady()
    {
        OnFuncMenuUIReady();
    }

    //开启 被称为 主城 的功能菜单，此后 角色进入游戏内容
    private void OnFuncMenuUIReady()
    {
        SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.FUNC_MENU, null);
    }
}
