/*
 * Message that carries the animator that fired an event, plus the state id and event id as
 * strings; both ids are fixed at construction and only readable afterwards.
 */
using UnityEngine;

public class AnimatorEventMessage : MessageBaseArgs
{
	private string stateId;
	
	private string eventId;

	public AnimatorEventMessage(object sender, string stateId, string eventId) : base(sender)
	{
		this.stateId = stateId;
		this.eventId = eventId;
	}

	public string StateID
	{
		get { return stateId; }
	}

	public string EventID
	{
		get { return eventId; }
	}
}
