/*
 * Response whose command number, 1735, is listed in the ProtoCasualGames enum. It wraps one
 * CasualGamesDetailItem at tag 1, written as a length-prefixed nested message.
 */
namespace ProtoCasualGames
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1735_CasualGamesNewRespMessage")]
	public class C1735_CasualGamesNewRespMessage : global::ProtoBuf.IExtensible
	{
		public C1735_CasualGamesNewRespMessage() {}

		/// <summary>
		/// Starts null, and a null detail writes nothing. A decoded message without tag 1 therefore
		/// has a null detail, which readers must check before using its fields.
		/// </summary>
		private global::ProtoCasualGames.CasualGamesDetailItem _detail = default(global::ProtoCasualGames.CasualGamesDetailItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCasualGames.CasualGamesDetailItem detail
		{
			get { return _detail; }
			set { _detail = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
