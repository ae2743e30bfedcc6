/*
 * Request body for the Hall of Fame history rank exchange, carrying only a career integer at field
 * 1; C0714_HallOfFameHistoryRankRespMessage, with the same prefix, carries career at the same
 * number.
 */
namespace ProtoHallOfFame
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0714_HallOfFameHistoryRankReqMessage")]
	public class C0714_HallOfFameHistoryRankReqMessage : global::ProtoBuf.IExtensible
	{
		public C0714_HallOfFameHistoryRankReqMessage() {}

		private int _career;
		/// <summary>
		/// A career of 0 equals the declared default, so protobuf-net writes nothing for it and a
		/// reader gets 0 back.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Returns the kept unknown-field store; with createIfMissing false it can return null when
		/// nothing was kept.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
