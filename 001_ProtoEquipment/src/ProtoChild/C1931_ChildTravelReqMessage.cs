/*
 * Request body naming an id, an hour value and a goodsId with a goodsNum count, each optional and
 * encoded by protobuf-net under tags 1 to 4.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1931_ChildTravelReqMessage")]
	public class C1931_ChildTravelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1931_ChildTravelReqMessage() {}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _hour;
		/// <summary>
		/// hour goes out as a varint under key 0x10; hour 4 is the two bytes 0x10 0x04.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int hour
		{
			get { return _hour; }
			set { _hour = value; }
		}

		private int _goodsId;
		/// <summary>
		/// goodsId and goodsNum are separate fields with no link enforced here; a goodsId or
		/// goodsNum of 0 is not transmitted and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsId
		{
			get { return _goodsId; }
			set { _goodsId = value; }
		}

		private int _goodsNum;
		/// <summary>
		/// Key byte 0x20 (tag 4, varint); goodsNum 10 is sent as 0x20 0x0A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goodsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsNum
		{
			get { return _goodsNum; }
			set { _goodsNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
