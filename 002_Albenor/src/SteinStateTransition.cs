/*
 * A named edge from a source state to a target state. Executing it asks the bound machine to move,
 * and the move happens only while the source is current.
 */
using UnityEngine;

public class SteinStateTransition<T,STATE_TYPE>
{
	public string name;
	public SteinState<T,STATE_TYPE> sourceState;
	public SteinState<T,STATE_TYPE> targetState;

	protected SteinStateMachine<T,STATE_TYPE> _fsm;

	public SteinStateTransition()
	{
		
	}

	public void SetFSM( SteinStateMachine<T,STATE_TYPE> fsm )
	{
		_fsm = fsm;
	}

	public void ExecuteTransition( object param )
	{
		_fsm.DoTransition( this );
	}

	public bool isValid()
	{
		// Checks only that both ends are set; the machine binding is not checked.
		return sourceState != null && targetState != null;
	}
}
