/*
 * Base class for a state identified by a STATE_TYPE id that keeps its outgoing transitions by
 * name. A state fires a named transition, and the transition hands itself to the machine to
 * perform the change. Transitions take their machine from this state, so Setup must run before
 * they are registered.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 状态抽象基类
/// </summary>
/// <typeparam name="T"></typeparam>
public abstract class SteinState<T,STATE_TYPE>
{
	public Dictionary<string,SteinStateTransition<T,STATE_TYPE>> transitionDic = new Dictionary<string,SteinStateTransition<T,STATE_TYPE> >();
	public STATE_TYPE stateId;

	/// <summary>
	/// 抽象：当进入此状态时初始化状态数据
	/// </summary>
	/// <param name="param"></param>
	public abstract void OnEnter(object param);

	/// <summary>
	/// 抽象：当处于此状态时帧显示数据
	/// </summary>
	/// <param name="deltaTime"></param>
	public abstract void Update(float deltaTime);

	/// <summary>
	/// 抽象：当退出此状态时注销状态数据
	/// </summary>
	public abstract void OnExit(object param);

	protected SteinState()
	{
	}

	public void Setup(T owner, SteinStateMachine<T,STATE_TYPE> fsm)
	{
		this._owner = owner;
		this._fsm = fsm;
	}

	protected void DoTransition ( string name , object param = null )
	{
		try
		{
			// A missing name throws KeyNotFoundException, which is caught and logged, so firing an
			// unknown transition changes nothing.
			transitionDic[name].ExecuteTransition( param );
		}
		catch (Exception ex)
		{
			Debug.LogError((ex).ToString());
		}
	}

	/// <summary>
	/// 注册状态转换
	/// </summary>
	public void RegistTrans( string name , SteinStateTransition<T,STATE_TYPE> newTrans )
	{
		// Binds the transition to the machine given in Setup.
		newTrans.SetFSM( _fsm );
		if( transitionDic.ContainsKey( name ))
		{
			Debug.LogWarning("Overriding State[" + base.GetType() + "] transition!! orginal trans[" +
			                 transitionDic[name]+ "] new trans[" + newTrans.targetState + "]");
			transitionDic[name] = newTrans;
		}
		else
		{
			transitionDic.Add( name , newTrans );
		}
	}

	/// <summary>
	/// Linear scan over the transitions: true if any leads to this exact instance; the overload
	/// below matches the target's id with Equals.
	/// </summary>
	public bool CanChangeTo( SteinState<T,STATE_TYPE> state )
	{
		foreach( SteinStateTransition<T,STATE_TYPE> tran in transitionDic.Values)
		{
			if( tran.targetState == state )
			{
				return true;
			}
		}
		return false;
	}

	public bool CanChangeTo( STATE_TYPE stateId )
	{
		foreach( SteinStateTransition<T,STATE_TYPE> tran in transitionDic.Values)
		{
			if( tran.targetState.stateId.Equals( stateId ) )
			{
				return true;
			}
		}
		return false;
	}

	protected T _owner;
	protected SteinStateMachine<T,STATE_TYPE> _fsm;
}
