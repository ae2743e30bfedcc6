/*
 * Holds the protobuf-net body of GoldHero message 1603: a goods item plus four scalar fields under
 * tags 1 to 5. protobuf-net reads and writes the properties by tag number. A scalar equal to its
 * DefaultValue, such as over false or type 0, is left off the wire, and when that tag is absent on
 * read the property stays at the same default.
 */
namespace ProtoGoldHero
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1603_GoldHeroAnswerNotifyMessage")]
	public class C1603_GoldHeroAnswerNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1603_GoldHeroAnswerNotifyMessage() {}

		/// <summary>
		/// Tag 1 is the only member whose type comes from ProtoGoodsCommon rather than being a
		/// scalar, and it carries no DefaultValue attribute.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _items = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem items
		{
			get { return _items; }
			set { _items = value; }
		}

		private bool _over;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"over", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool over
		{
			get { return _over; }
			set { _over = value; }
		}

		private float _totalRoleNum;
		/// <summary>
		/// FixedSize keeps the float as four raw bytes after key byte 0x1D (tag 3, wire type 5), so
		/// any non-zero value costs five bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"totalRoleNum", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float totalRoleNum
		{
			get { return _totalRoleNum; }
			set { _totalRoleNum = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private int _winRoleNum;
		/// <summary>
		/// Plain varint: winRoleNum 300 is written as key 0x28 then 0xAC 0x02, and a negative value
		/// would take ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"winRoleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int winRoleNum
		{
			get { return _winRoleNum; }
			set { _winRoleNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
