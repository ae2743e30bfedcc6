/*
 * Request body for fashion activation, paired by name with command 612, carrying goodsId at tag 1
 * and a fashion id at tag 2, each a signed varint left off the wire when zero.
 */
namespace ProtoFashion
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0612_FashionActivateReqMessage")]
	public class C0612_FashionActivateReqMessage : global::ProtoBuf.IExtensible
	{
		public C0612_FashionActivateReqMessage() {}

		/// <summary>
		/// Tags, not the order of fields in source, decide the wire layout, so renumbering this
		/// member would break peers still reading goodsId at tag 1.
		/// </summary>
		private int _goodsId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsId
		{
			get { return _goodsId; }
			set { _goodsId = value; }
		}

		private int _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
