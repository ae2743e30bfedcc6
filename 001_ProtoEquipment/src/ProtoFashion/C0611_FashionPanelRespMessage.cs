/*
 * Response body for the fashion panel, command 611 in the ProtoFashion enum: a repeated attribute
 * list plus battle score, expiry value, id and a consume item, at tags 1 to 5 in alphabetical
 * order of field name.
 */
namespace ProtoFashion
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0611_FashionPanelRespMessage")]
	public class C0611_FashionPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0611_FashionPanelRespMessage() {}

		/// <summary>
		/// Getter-only list; the reader adds decoded AttriTypeValueWithChangedItem entries to it,
		/// so merging a second message into the same instance keeps both sets.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueWithChangedItem> _attrItems = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueWithChangedItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"attrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueWithChangedItem> attrItems
		{
			get { return _attrItems; }
		}

		private int _battleScore;
		/// <summary>
		/// Signed varint: a negative value costs ten bytes on the wire, while 0 matches
		/// DefaultValue and is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		private int _expiredTime;
		/// <summary>
		/// Zero means the field is absent on the wire, so a reader cannot tell an explicit 0 from a
		/// missing value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"expiredTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int expiredTime
		{
			get { return _expiredTime; }
			set { _expiredTime = value; }
		}

		private int _id;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Null by default and omitted when null; tag 5 carries a nested GoodsLiteItem message.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsLiteItem _trainConsumeItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"trainConsumeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem trainConsumeItem
		{
			get { return _trainConsumeItem; }
			set { _trainConsumeItem = value; }
		}

		/// <summary>
		/// Keeps fields with tags this class does not declare, created on first demand, so they are
		/// written back out when the message is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
