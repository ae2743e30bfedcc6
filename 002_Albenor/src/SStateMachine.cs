/*
 * Runs a finite state machine over states registered one per runtime type, all sharing one owner.
 * After the states and the transitions between them are registered, ChangeState looks the target
 * up by type. It then asks the current state whether the move is allowed and the target whether it
 * accepts the parameter. Only then does it swap states: OnExit on the old state, OnEnter on the
 * new one, then StateChangeEvent. Events a state dispatches are relayed to StateEvent subscribers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 状态机实现
/// </summary>
/// <typeparam name="T">类型</typeparam>
public class SStateMachine<T> : IUpdateListener
{
	public delegate void StateChangeDele(SState<T> newState, SState<T> oldState, T owner);
	public delegate void StateEventDele(int eventIndex);

	public event StateChangeDele StateChangeEvent;
	public event StateEventDele StateEvent;

	SState<T> _currentState;
	SState<T> _previousState;
	protected Dictionary<Type, SState<T>> _stateDic = new Dictionary<Type, SState<T>>();

	public SStateMachine(T owner)
	{
		_owner = owner;
		_currentState = null;
		_previousState = null;
	}

	protected void InvokeStateChangeEvent(SState<T> newState, SState<T> oldState)
	{
		if (StateChangeEvent != null)
			StateChangeEvent(newState, oldState, _owner);
	}

	private void InvokeStateEvent(int eventIndex)
	{
		if (StateEvent != null)
			StateEvent(eventIndex);
	}
	

	public SState<T> currentState
	{
		get
		{
			return _currentState;
		}
	}

	public SState<T> previousState
	{
		get
		{
			return _previousState;
		}
	}

	/// <summary>
	/// 状态机启动
	/// </summary>
	public virtual void Startup(object param = null)
	{
		SDevidedUpdater.AddUpdateListener(this);
	}

	/// <summary>
	/// 状态机销毁
	/// </summary>
	public virtual void Terminate(object param = null)
	{
		SDevidedUpdater.RemoveUpdateListener(this);
	}

	/// <summary>
	/// 状态机帧更新
	/// </summary>
	/// <param name="deltaTime"></param>
	public void FrameUpdate(float deltaTime)
	{
		if (_currentState != null)
			_currentState.Update(deltaTime);
	}

	#region 状态与转换的注册接口
	/// <summary>
	/// 状态注册<br/>
	/// 场景状态机：在场景启动流程中调用
	/// </summary>
	/// <param name="state"></param>
	public void RegistState(SState<T> state)
	{
		// Subscribing here relays each event the state dispatches through this machine's
		// StateEvent. Setup gives the state the shared owner and this machine. The dictionary is
		// keyed by runtime type, so a second instance of the same type replaces the first.
		state.StateEvent += InvokeStateEvent;
		state.Setup(_owner, this);
		if (_stateDic.ContainsKey(state.GetType()))
		{
			_stateDic[state.GetType()] = state;
		}
		else
		{
			_stateDic.Add(state.GetType(), state);
		}
	}

	/// <summary>
	/// 状态转换注册<br/>
	/// 场景状态机：在场景启动流程中调用<br/>
	/// source>dest 以及 dest>source:
	/// </summary>
	/// <param name="source">源状态</param>
	/// <param name="dest">目标状态</param>
	/// <param name="isTwoWay">是否双向转换</param>
	public void RegistTransition(SState<T> source, SState<T> dest, bool isTwoWay = false)
	{
		// Checked by type only, so an unregistered instance passes if another instance of its type
		// was registered.
		if (!_stateDic.ContainsKey(source.GetType()))
			throw new UnregistStateException();

		if (!_stateDic.ContainsKey(dest.GetType()))
			throw new UnregistStateException();

		source.AddCanChangeToState(dest);
		if (isTwoWay)
			dest.AddCanChangeToState(source);
	}
	#endregion
	

    /// <summary>
    /// 查询状态
    /// </summary>
    /// <param name="stateType">状态类型</param>
    /// <returns>是否匹配</returns>
    public bool IsInState(Type stateType)
    {
        SState<T> state = null;
		if (_stateDic.TryGetValue(stateType, out state))
		{
			// Compares types, not instances: true when the current state has exactly the
			// registered type.
			if (currentState != null && currentState.GetType() == state.GetType())
                return true;
            return false;
        }
        else
        {
            return false;
        }
    }

	/// <summary>
	/// 状态切换
	/// </summary>
	/// <param name="stateType">目标状态</param>
	/// <param name="param">状态切换时的参数</param>
    public void ChangeState(Type stateType, object param = null)
    {
        try
        {
            SState<T> state = null;
            if (_stateDic.TryGetValue(stateType, out state))
            {
                if(_currentState!=null)
				{
					// && short-circuits, so PreEnterCheck runs only for an allowed transition; a
					// refused change leaves the current state as it was.
					if (_currentState.CanChangeTo(state) && state.PreEnterCheck(param))
					{
						Internal_ChangeState(state, param);
					}
				}
				else
				{
					// With no current state, as before the first change or after ResetState, no
					// transition rule applies and only PreEnterCheck gates entry.
					if (state.PreEnterCheck(param))
					{
						Internal_ChangeState(state, param);
					}
				}
            }
            else
            {
				Debug.LogError("Try to change to unregisted state [" + stateType + "]");
            }
        }
        catch (Exception ex)
        {
			// Exceptions from PreEnterCheck, OnExit or OnEnter are logged and swallowed here, so a
			// throw inside OnEnter leaves the new state current anyway.
			Debug.LogError((ex).ToString());
        }
    }

	/// <summary>
	/// 状态机内部状态管理，无切换检查
	/// </summary>
	/// <param name="newState"></param>
	/// <param name="param"></param>
	protected void Internal_ChangeState(SState<T> newState, object param)
	{
		// Both fields change before the callbacks, so during OnExit currentState already returns
		// the new state; the same param reaches both OnExit and OnEnter.
		_previousState = _currentState;
		_currentState = newState;

		if (_previousState != null)
			_previousState.OnExit(param);

		if (_currentState != null)
			_currentState.OnEnter(param);

		InvokeStateChangeEvent(_currentState, _previousState);
	}

	/// <summary>
	/// 用于某些特殊情况，如任务状态退出
	/// </summary>
	public void revertToPreviousState()
	{
		// Skips every check. The state being left becomes the new previous state, so two calls in
		// a row toggle between the same two states.
		Internal_ChangeState(_previousState, null);
	}

	//从场景进入到玩家选择角色时的状态切换处理
	public void ResetState()
	{
		// Leaves no current state and raises no StateChangeEvent; the next ChangeState is then
		// gated only by the target's PreEnterCheck.
		_previousState = _currentState;
		_currentState = null;
		if(_previousState != null)
			_previousState.OnExit(null);
	}

	protected T _owner;
}
