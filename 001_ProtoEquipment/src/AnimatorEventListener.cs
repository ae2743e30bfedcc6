/*
 * Turns animation event callbacks on an animated object into AnimatorEventMessage publications on
 * the owning character's messenger. Awake resolves the messenger once, preferring a
 * SteinCharacterView in the parents and falling back to a MessengerBehaviour; with neither, events
 * are still checked but then dropped.
 */
using UnityEngine;

public class AnimatorEventListener : MonoBehaviour
{
	private Animator animator;

	/// <summary>
	/// player模型的EventCenter
	/// 她跟关卡模型不同，这个放置于玩家的player上，和EventCenter相区分
	/// </summary>
	public IMessenger messenger;

	private string[] splitFlags = new string[] { "_" };
	protected virtual void Awake()
	{
		animator = GetComponent<Animator>() ;

		var character = GetComponentInParent<SteinCharacterView>();
		if (character == null)
		{
			var messengerBehaviour = GetComponentInParent<MessengerBehaviour>();
			if (messengerBehaviour != null)
			{
				messenger = messengerBehaviour.Messenger;
			}
		}
		else
		{
			messenger = character.Messenger;
		}
	}

	public virtual void OnEvent(string eventName)
	{
		// The name must split into exactly a state part and an event part: "12_3" gives
		// ("12","3"), "12__3" also passes because empty pieces are removed, while "12" or "12_3_4"
		// throws.
		string[] parms = eventName.Split(splitFlags, System.StringSplitOptions.RemoveEmptyEntries);
		if (parms == null || parms.Length != 2)
		{
			throw new System.ArgumentException(string.Format("动画事件打点错误,eventName:{0}", eventName));
		}
		// The format check runs first, so a malformed name throws even on an object without a
		// messenger.
		if (messenger == null)
		{
			return;
		}
		AnimatorEventMessage msg = new AnimatorEventMessage(animator, parms[0], parms[1]);
		messenger.Publish(msg);
	}

	/// <summary>
	/// Same handling as OnEvent; clip events can call either function name.
	/// </summary>
	public virtual void AnimationEvent(string eventName)
	{
		OnEvent(eventName);
	}
}
