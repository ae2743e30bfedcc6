/*
 * Holds six int values and one nested goods message as a protobuf-net contract under tags 1 to 7.
 * Each int is a TwosComplement varint that is skipped when zero, so a newly built instance
 * serializes to zero bytes. The class does no clamping, so it does not enforce any relation
 * between curValue, maxValue and unhealthyLimit.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildInfantDimensionItem")]
	public class ChildInfantDimensionItem : global::ProtoBuf.IExtensible
	{
		public ChildInfantDimensionItem() {}

		private int _curValue;
		/// <summary>
		/// A value of 50 is written as 08 32: tag byte 0x08 (field 1 as a varint), then 50 in one
		/// byte. Values up to 127 take one byte after the tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curValue
		{
			get { return _curValue; }
			set { _curValue = value; }
		}

		private int _goodsAddValue;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsAddValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsAddValue
		{
			get { return _goodsAddValue; }
			set { _goodsAddValue = value; }
		}

		/// <summary>
		/// This member is null until it is assigned. Nested messages are length-prefixed under tag
		/// byte 0x1A (field 3, wire type 2).
		/// </summary>
		private global::ProtoGoodsCommon.GoodsLiteItem _goodsItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}

		private int _maxValue;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxValue
		{
			get { return _maxValue; }
			set { _maxValue = value; }
		}

		private int _declineValue;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"declineValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int declineValue
		{
			get { return _declineValue; }
			set { _declineValue = value; }
		}

		private int _reduceHealthValue;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reduceHealthValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int reduceHealthValue
		{
			get { return _reduceHealthValue; }
			set { _reduceHealthValue = value; }
		}

		private int _unhealthyLimit;
		/// <summary>
		/// Zero equals the declared default and is not written, so a reader cannot tell a zero from
		/// a missing field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"unhealthyLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int unhealthyLimit
		{
			get { return _unhealthyLimit; }
			set { _unhealthyLimit = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
