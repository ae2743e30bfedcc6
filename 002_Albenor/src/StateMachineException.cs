using System;

/// <summary>
/// 状态机异常的基类
/// </summary>
public class StateMachineException : Exception
{
	public StateMachineException() : base()
	{

	}
}

/// <summary>
/// 未注册状态异常
/// </summary>
public class UnregistStateException : StateMachineException
{
	/// <summary>
	/// Thrown by SStateMachine.RegistTransition when either end is not registered.
	/// </summary>
	public UnregistStateException() : base()
	{

	}
}
