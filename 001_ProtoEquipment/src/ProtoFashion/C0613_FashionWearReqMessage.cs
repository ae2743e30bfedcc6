/*
 * Request body for wearing a fashion, paired by name with command 613, holding the fashion id at
 * tag 1 and shapeLevel at tag 2.
 */
namespace ProtoFashion
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0613_FashionWearReqMessage")]
	public class C0613_FashionWearReqMessage : global::ProtoBuf.IExtensible
	{
		public C0613_FashionWearReqMessage() {}

		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Signed varint at tag 2; leaving it at 0 sends only the id, and the receiver reads 0
		/// because that is the declared default.
		/// </summary>
		private int _shapeLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shapeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shapeLevel
		{
			get { return _shapeLevel; }
			set { _shapeLevel = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
