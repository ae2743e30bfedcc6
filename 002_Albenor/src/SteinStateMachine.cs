/*
 * Runs a finite state machine whose states are keyed by a STATE_TYPE id and whose allowed moves
 * are named transitions stored on each source state. Once the states, transitions and a start
 * state are registered, StartFSM enters the start state. From then on, a state fires a transition
 * by name, which reaches DoTransition here; ChangeState instead jumps to any registered id without
 * consulting transitions. Every swap runs OnExit, then OnEnter, then StateChangeEvent, and
 * registration errors are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 状态机实现
/// </summary>
/// <typeparam name="T">类型</typeparam>
public class SteinStateMachine<T,STATE_TYPE> : IUpdateListener
{
	public delegate void StateChangeDele(SteinState<T,STATE_TYPE> newState, SteinState<T,STATE_TYPE> oldState, T owner);

	public event StateChangeDele StateChangeEvent;


	SteinState<T,STATE_TYPE> _currentState;
	SteinState<T,STATE_TYPE> _previousState;
	SteinState<T,STATE_TYPE> _startState;

	protected Dictionary<STATE_TYPE, SteinState<T,STATE_TYPE>> _stateDic = new Dictionary<STATE_TYPE,SteinState<T,STATE_TYPE>>();

	public SteinStateMachine(T owner)
	{
		_owner = owner;
		_currentState = null;
		_previousState = null;
	}

	protected void InvokeStateChangeEvent(SteinState<T,STATE_TYPE> newState, SteinState<T,STATE_TYPE> oldState)
	{
		if (StateChangeEvent != null)
			StateChangeEvent(newState, oldState, _owner);
	}
	
	public SteinState<T,STATE_TYPE> currentState
	{
		get
		{
			return _currentState;
		}
	}

	public SteinState<T,STATE_TYPE> previousState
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
	public void RegistState(SteinState<T,STATE_TYPE> state)
	{
		// Setup runs first so that transitions later registered on this state get this machine; a
		// second state with the same id replaces the first.
		state.Setup(_owner, this);
		if (_stateDic.ContainsKey(state.stateId))
		{
			_stateDic[state.stateId] = state;
		}
		else
		{
			_stateDic.Add(state.stateId, state);
		}
	}

	public void RegistState(STATE_TYPE id, SteinState<T,STATE_TYPE> state)
	{
		// Overwrites the state's own id so that it matches its dictionary key.
		state.stateId = id;
		RegistState(state);
	}

	public void SetStartState( SteinState<T,STATE_TYPE> state )
	{
		// When the state is not registered, an error is logged and the earlier start state stays.
		if(IsRegisted(state))
		{
			_startState = state;
		}
	}
	public void SetStartState( STATE_TYPE stateId )
	{
		if(IsRegisted( stateId ))
		{
			_startState = _stateDic[stateId];
		}
	}


	protected bool IsRegisted( STATE_TYPE stateId)
	{
		if( _stateDic.ContainsKey( stateId ) )
		{
			return true;
		}
		else
		{
			Debug.LogError("Unregisted state["+stateId+"]");
			return false;
		}
	}

	protected bool IsRegisted( SteinState<T,STATE_TYPE> state)
	{
		// ContainsValue searches the registered states one by one.
		if( _stateDic.ContainsValue( state ) )
		{
			return true;
		}
		else
		{
			Debug.LogError("Unregisted state["+state+"]");
			return false;
		}
	}

	public void RegistTransition( string transName , SteinState<T,STATE_TYPE> source, SteinState<T,STATE_TYPE> target)
	{
		if( !_stateDic.ContainsValue (source) )
		{
			Debug.LogError("Unregisted source state["+source+"]");
			return;
		}
		if( !_stateDic.ContainsValue (target) )
		{
			Debug.LogError("Unregisted target state["+target+"]");
			return;
		}

		RegistTransition_Internal( transName , source, target );
	}

	public void RegistTransition( string transName , STATE_TYPE sourceId, STATE_TYPE targetId )
	{
		if( !_stateDic.ContainsKey (sourceId) )
		{
			Debug.LogError("Unregisted source state["+sourceId+"]");
			return;
		}
		if( !_stateDic.ContainsKey (targetId) )
		{
			Debug.LogError("Unregisted target state["+targetId+"]");
			return;
		}
		
		// Resolves the ids to the registered instances before building the transition.
		RegistTransition_Internal( transName , _stateDic [sourceId] , _stateDic [targetId] );
	}

	protected void RegistTransition_Internal( string transName , SteinState<T,STATE_TYPE> source, SteinState<T,STATE_TYPE> target)
	{
		SteinStateTransition<T,STATE_TYPE> trans = new SteinStateTransition<T, STATE_TYPE> ();
		trans.name = transName;
		trans.sourceState = source;
		trans.targetState = target;

		// If the source already has a transition with this name, it is replaced and a warning is
		// logged.
		source.RegistTrans ( transName , trans );
	}
	#endregion


	/// <summary>
	/// 查询状态
	/// </summary>
	/// <param name="stateId">状态ID</param>
	/// <returns>是否匹配</returns>
	public bool IsInState(STATE_TYPE stateId)
	{
		SteinState<T, STATE_TYPE> state = null;
		if (_stateDic.TryGetValue(stateId, out state))
		{
			// Compares instances, so this is true only when the current state is the one
			// registered under that id.
			if (currentState == state)
				return true;
			return false;
		}
		else
		{
			return false;
		}
	}

	public bool IsInState(SteinState<T, STATE_TYPE> state)
	{
		return currentState == state;
	}

	public void StartFSM()
	{
		if(_startState == null )
		{
			Debug.LogError("StartFSM Failed ");
		}
		// If a state is already current, it is exited first, as in any change.
		Internal_ChangeState(_startState, null);
	}

	internal void DoTransition(SteinStateTransition<T,STATE_TYPE> tran)
	{
		// Only the transition's own source may fire it, and the change passes null rather than the
		// parameter given to ExecuteTransition.
		if (_currentState == tran.sourceState)
		{
			Internal_ChangeState(tran.targetState, null);
		}
		else
		{
			Debug.LogError("Try DoTransition\t["+ tran.sourceState +"]["+ tran.targetState +"]when curState is["+_currentState+"]" );
		}
	}


	/// <summary>
	/// 状态切换
	/// </summary>
	/// <param name="stateId">目标状态</param>
	/// <param name="param">状态切换时的参数</param>
	public void ChangeState(STATE_TYPE stateId, object param = null)
	{
		// Changing to the state already current returns at once, so OnExit and OnEnter are not
		// rerun.
		if(stateId.Equals(currentState.stateId))
		{
			return;
		}
		try
		{
			SteinState<T,STATE_TYPE> state = null;
			
			if (_stateDic.TryGetValue(stateId, out state))
			{
				// No transition check here: any registered id can be reached from any state.
				Internal_ChangeState(state, param);
			}
			else
			{
				Debug.LogError("Try to change to unregisted state [" + stateId + "]");
			}
		}
		catch (Exception ex)
		{
			Debug.LogError((ex).ToString());
		}
	}
	

	/// <summary>
	/// 状态机内部状态管理，无切换检查
	/// </summary>
	/// <param name="newState"></param>
	/// <param name="param"></param>
	protected void Internal_ChangeState(SteinState<T,STATE_TYPE> newState, object param)
	{
		// Both fields change before the callbacks, so the old state's OnExit already sees
		// currentState as the new one.
		_previousState = _currentState;
		_currentState = newState;
		
		if (_previousState != null)
			_previousState.OnExit(param);
		
		if (_currentState != null)
			_currentState.OnEnter(param);
		
		InvokeStateChangeEvent(_currentState, _previousState);
	}

	//从场景进入到玩家选择角色时的状态切换处理
	public void ResetState()
	{
		// Example: with A current and S as the start state, A gets OnExit(null). StartFSM then
		// finds no current state, so S gets OnEnter(null) and the event reports (S, null), leaving
		// previousState null rather than A.
		_previousState = _currentState;
		_currentState = null;
		if(_previousState != null)
			_previousState.OnExit(null);

		StartFSM();
	}

	protected T _owner;
}
