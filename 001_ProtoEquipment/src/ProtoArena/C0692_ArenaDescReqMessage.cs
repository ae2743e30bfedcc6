/*
 * Makes up a request contract from a single int at tag 1. At its default of zero nothing is
 * written for it, so such a request serializes to an empty body apart from any stored extension
 * fields.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0692_ArenaDescReqMessage")]
	public class C0692_ArenaDescReqMessage : global::ProtoBuf.IExtensible
	{
		public C0692_ArenaDescReqMessage() {}

		private int _arenaType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"arenaType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int arenaType
		{
			get { return _arenaType; }
			set { _arenaType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
