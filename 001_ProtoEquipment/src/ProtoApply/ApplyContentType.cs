namespace ProtoApply
{
	/// <summary>
	/// Values of ApplyContentType as the game code reads them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ApplyContentType")]
	public enum ApplyContentType
	{
		CONTENT_TYPE_FUBEN_LIUDAO = 0,
	}
}
