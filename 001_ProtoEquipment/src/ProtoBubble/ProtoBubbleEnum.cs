namespace ProtoBubble
{
	/// <summary>
	/// Command numbers of the Bubble messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoBubble")]
	public enum ProtoBubble
	{
		C1008_BubbleNewNotify = 1008,
	}
}
