/*
 * Request carrying one integer condId as protobuf field 1.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1727_GuildSetCondReqMessage")]
	public class C1727_GuildSetCondReqMessage : global::ProtoBuf.IExtensible
	{
		public C1727_GuildSetCondReqMessage() {}

		private int _condId;
		/// <summary>
		/// A condId of 0 equals the default and is not written, so the receiver sees the same value
		/// as it would if no condId were set at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condId
		{
			get { return _condId; }
			set { _condId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
