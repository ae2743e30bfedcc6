/*
 * Defines a request contract of two optional varint ints, arenaType at tag 1 and serverId at tag
 * 2. If both stay at zero, nothing but any stored extension data is written. A reader cannot tell
 * a zero serverId from one that was never set.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0694_ArenaDark1v1ServerRankReqMessage")]
	public class C0694_ArenaDark1v1ServerRankReqMessage : global::ProtoBuf.IExtensible
	{
		public C0694_ArenaDark1v1ServerRankReqMessage() {}

		private int _arenaType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"arenaType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int arenaType
		{
			get { return _arenaType; }
			set { _arenaType = value; }
		}

		private int _serverId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"serverId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int serverId
		{
			get { return _serverId; }
			set { _serverId = value; }
		}

		/// <summary>
		/// Lazily created store for undeclared fields, filled only through the IExtensible
		/// interface.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
