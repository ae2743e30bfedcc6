using UnityEngine;

/// <summary>
/// 状态抽象基类
/// </summary>
/// <typeparam name="T"></typeparam>
public abstract class SState<T>
{
	/// <summary>
	/// Raised through DispatchEvent. The machine subscribes when the state is registered and
	/// forwards each index to its own StateEvent.
	/// </summary>
	public event SStateMachine<T>.StateEventDele StateEvent;


	/// <summary>
	/// 抽象：进入此状态前进行的检查
	/// </summary>
	/// <param name="param"></param>
	/// <returns></returns>
	public abstract bool PreEnterCheck(object param);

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


	/// <summary>
	/// 能切换到的状态列表
	/// </summary>
	protected abstract SState<T>[] CanChangeToList { get; }

	protected abstract bool CanChangeToListContains(SState<T> state);

	/// <summary>
	/// 当前状态转换附加
	/// </summary>
	/// <param name="canChangeToState"></param>
	public abstract void AddCanChangeToState(SState<T> canChangeToState);

	/// <summary>
	/// 判断当前状态能否能否转换到目标状态
	/// </summary>
	public bool CanChangeTo(SState<T> state)
	{
		// On a miss, every allowed target is logged as a warning before the error, so the log
		// shows what this state may reach.
		if (CanChangeToListContains(state))
			return true;

		foreach (SState<T> st in CanChangeToList)
		{
			Debug.LogWarning("State[" + this.GetType() + "] Can change to [" + st.GetType() + "]");
		}

		Debug.LogError("State[" + this.GetType() + "] Can not change to [" + state.GetType() + "]");
		return false;
	}

	protected SState()
	{
	}

	/// <summary>
	/// The machine calls this on registration. Until then _owner and _fsm keep their default
	/// values.
	/// </summary>
	public void Setup(T owner, SStateMachine<T> fsm)
	{
		this._owner = owner;
		this._fsm = fsm;
	}

	protected void DispatchEvent(int eventIndex)
	{
		if (StateEvent != null)
			StateEvent(eventIndex);
	}

	protected T _owner;
	protected SStateMachine<T> _fsm;
}
