/*
 * Request body with an id string and a shapeId integer; protobuf-net encodes them as tag 1
 * (length-delimited) and tag 2 (varint).
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1925_ChildShapeChangeReqMessage")]
	public class C1925_ChildShapeChangeReqMessage : global::ProtoBuf.IExtensible
	{
		public C1925_ChildShapeChangeReqMessage() {}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _shapeId;
		/// <summary>
		/// The key byte for this field is 0x10; shapeId 300 goes out as 0x10 0xAC 0x02 because
		/// varints carry seven bits per byte, and 0 is omitted as the declared default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shapeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shapeId
		{
			get { return _shapeId; }
			set { _shapeId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
