namespace ProtoBase
{
	/// <summary>
	/// funcType of the function notice C0027: the SDK function the server asks the client to run
	/// (GameMainManager.ProcessSDKFunc), the questionnaire or the store review prompt.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"FunctionType")]
	public enum FunctionType
	{
		Survey = 1,
		OpenScore = 2,
	}
}
