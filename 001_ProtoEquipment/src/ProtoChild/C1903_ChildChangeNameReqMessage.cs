/*
 * Protobuf-net contract carrying two strings, id on tag 1 and name on tag 2. Both start as empty
 * strings, so a missing field decodes to "" rather than null.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1903_ChildChangeNameReqMessage")]
	public class C1903_ChildChangeNameReqMessage : global::ProtoBuf.IExtensible
	{
		public C1903_ChildChangeNameReqMessage() {}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _name = string.Empty;
		/// <summary>
		/// Tag 2 is the wire identity. Renaming the property is harmless, but changing the number
		/// breaks exchange with peers that still use 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
