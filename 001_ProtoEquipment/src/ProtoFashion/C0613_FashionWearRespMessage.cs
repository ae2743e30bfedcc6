/*
 * Response body for wearing, listed as command 613, giving a success flag and failure text, doffId
 * and wearId, a shapeLevel field like the one in C0613_FashionWearReqMessage, and a train-consume
 * goods item, across tags 1 to 6.
 */
namespace ProtoFashion
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0613_FashionWearRespMessage")]
	public class C0613_FashionWearRespMessage : global::ProtoBuf.IExtensible
	{
		public C0613_FashionWearRespMessage() {}

		/// <summary>
		/// Tag 1; 0 is not written, so an absent tag 1 and a value of 0 read back the same.
		/// </summary>
		private int _doffId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"doffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int doffId
		{
			get { return _doffId; }
			set { _doffId = value; }
		}

		/// <summary>
		/// Initialized to string.Empty so a response without tag 2 yields empty text, not null,
		/// unless a caller assigns null.
		/// </summary>
		private string _failureInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"failureInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failureInfo
		{
			get { return _failureInfo; }
			set { _failureInfo = value; }
		}

		private int _shapeLevel;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shapeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shapeLevel
		{
			get { return _shapeLevel; }
			set { _shapeLevel = value; }
		}

		private bool _success;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}

		/// <summary>
		/// Nested message at tag 5 whose default is null; code reading it has to allow for null
		/// when the sender left it out.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsLiteItem _trainConsumeItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"trainConsumeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem trainConsumeItem
		{
			get { return _trainConsumeItem; }
			set { _trainConsumeItem = value; }
		}

		/// <summary>
		/// Tag 6 is the highest number here; a new field needs an unused tag to stay readable by
		/// existing peers.
		/// </summary>
		private int _wearId;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"wearId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int wearId
		{
			get { return _wearId; }
			set { _wearId = value; }
		}

		/// <summary>
		/// Unknown tags from a sender with more fields are stored here and emitted again on
		/// serialization instead of being dropped.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
