/*
 * State machine behaviour that publishes an AnimatorEventMessage whenever its animator state is
 * entered or exited. Each message is tagged with the StateID set on the asset and a fixed enter or
 * exit event id. The messenger is looked up lazily from the animator's parents and cached once it
 * is found.
 */
using UnityEngine;

public class AnimatorStateMachineBehaviour : StateMachineBehaviour
{
	/// <summary>
	/// Listeners tell entry from exit by comparing EventID with these two strings.
	/// </summary>
	private const string ENTER_ID = "14";
	private const string EXIT_ID = "15";
	private IMessenger messenger;
	public string StateID;
	/// <summary>
	/// A null result is not cached, so the parent search and the log message repeat on every state
	/// change until a messenger is available.
	/// </summary>
	protected IMessenger GetMessenger(Animator animator)
	{
		if (messenger != null)
		{
			return messenger;
		}
		var character = animator.GetComponentInParent<SteinCharacterView>();
		if (character == null)
		{

			Debug.Log("没有找到 SteinCharacterView ");
			var messengerBehaviour = animator.GetComponentInParent<MessengerBehaviour>();
			if (messengerBehaviour != null)
			{
				messenger = messengerBehaviour.Messenger;
				return messenger;
			}
			return null;
		}
		messenger = character.Messenger;
		return messenger;
	}

	//刚进入
	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		IMessenger messenger = GetMessenger(animator);
		if(messenger == null)
		{
			return;
		}

		AnimatorEventMessage msg = new AnimatorEventMessage(animator, StateID, ENTER_ID);
		messenger.Publish(msg);
	}

	//要离开动画
	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		IMessenger messenger = GetMessenger(animator);
		if (messenger == null)
		{
			return;
		}

		AnimatorEventMessage msg = new AnimatorEventMessage(animator, StateID, EXIT_ID);
		messenger.Publish(msg);
	}
}
