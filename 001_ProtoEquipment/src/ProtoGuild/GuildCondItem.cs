/*
 * Holds one protobuf message of two fields, an int condId under tag 1 and a string condStr under
 * tag 2, which protobuf-net reads and writes through the attributes below; no method here checks
 * or links the two values.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildCondItem")]
	public class GuildCondItem : global::ProtoBuf.IExtensible
	{
		public GuildCondItem() {}

		private int _condId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condId
		{
			get { return _condId; }
			set { _condId = value; }
		}

		private string _condStr = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"condStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string condStr
		{
			get { return _condStr; }
			set { _condStr = value; }
		}

		/// <summary>
		/// Unknown fields met while reading are kept here, so they are written back out when the
		/// object is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
