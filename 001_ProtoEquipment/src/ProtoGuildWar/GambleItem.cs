/*
 * One entry of the gamble panel list: a TokenAndGoodsItem reward, a hasGamble flag, a money amount
 * and a type code in fields 1 to 4.
 */
namespace ProtoGuildWar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GambleItem")]
	public class GambleItem : global::ProtoBuf.IExtensible
	{
		public GambleItem() {}

		/// <summary>
		/// Starts at default(TokenAndGoodsItem) and, unlike the scalar members, carries no
		/// DefaultValue attribute.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _gambleItem = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gambleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem gambleItem
		{
			get { return _gambleItem; }
			set { _gambleItem = value; }
		}

		/// <summary>
		/// A bool goes on the wire as varint 0 or 1; false is the default and is omitted, so only
		/// true is sent, as tag 0x10 and then 0x01.
		/// </summary>
		private bool _hasGamble;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hasGamble", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool hasGamble
		{
			get { return _hasGamble; }
			set { _hasGamble = value; }
		}

		/// <summary>
		/// money is a varint int; 0 is not sent.
		/// </summary>
		private int _money;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int money
		{
			get { return _money; }
			set { _money = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
