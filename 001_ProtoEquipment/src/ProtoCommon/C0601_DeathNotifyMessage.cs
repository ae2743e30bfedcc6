/*
 * Carries roleId at tag 1 and roleType at tag 2, both varint ints skipped when zero, so a message
 * with both at zero encodes to zero bytes.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0601_DeathNotifyMessage")]
	public class C0601_DeathNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0601_DeathNotifyMessage() {}

		private int _roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		/// <summary>
		/// roleType is a bare int; nothing here checks its range, and any 32-bit value decodes.
		/// </summary>
		private int _roleType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
