/*
 * Protobuf-net request contract with a string id on tag 1 and an int attributeType on tag 2. Unset
 * values match their DefaultValue and are left off the wire.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1913_ChildTalentAddReqMessage")]
	public class C1913_ChildTalentAddReqMessage : global::ProtoBuf.IExtensible
	{
		public C1913_ChildTalentAddReqMessage() {}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// TwosComplement means a plain varint: small non-negative values take one or two bytes,
		/// while any negative value takes ten. For example, 1 encodes as one byte and -1 as ten.
		/// </summary>
		private int _attributeType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attributeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int attributeType
		{
			get { return _attributeType; }
			set { _attributeType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
