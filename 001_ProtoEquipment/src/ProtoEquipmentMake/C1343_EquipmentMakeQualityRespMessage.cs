/*
 * Defines a protobuf-net message built from two MakeQualityGoodsItem entries (tags 1 and 2), a
 * ProtoGoodsCommon.TokenAndGoodsItem (tag 3) and three integers: formulaId (tag 4), qualityId (tag
 * 5) and entranceId (tag 6). Each nested object wraps a MakeGoodsItem plus its own strengthen
 * data, so reaching the underlying goods record takes two null checks. Scalars equal to 0 are not
 * written, and absent objects stay null.
 */
using System;
using ProtoBuf;
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1343_EquipmentMakeQualityRespMessage")]
	public class C1343_EquipmentMakeQualityRespMessage : global::ProtoBuf.IExtensible
	{
		public C1343_EquipmentMakeQualityRespMessage() {}
		
		/// <summary>
		/// Null unless the sender included tag 1; read makeGoodsItem on it only after checking for
		/// null.
		/// </summary>
		private MakeQualityGoodsItem _goodsItem1 = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsItem1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MakeQualityGoodsItem goodsItem1
		{
			get { return _goodsItem1; }
			set { _goodsItem1 = value; }
		}
		/// <summary>
		/// Set independently of goodsItem1; either can be missing.
		/// </summary>
		private MakeQualityGoodsItem _goodsItem2 = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsItem2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MakeQualityGoodsItem goodsItem2
		{
			get { return _goodsItem2; }
			set { _goodsItem2 = value; }
		}
		/// <summary>
		/// A single nested object despite the plural name; it is null when absent.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _materialItems = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"materialItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem materialItems
		{
			get { return _materialItems; }
			set { _materialItems = value; }
		}
		/// <summary>
		/// Not written when 0.
		/// </summary>
		private int _formulaId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"formulaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int formulaId
		{
			get { return _formulaId; }
			set { _formulaId = value; }
		}
		/// <summary>
		/// Tag 5 here, not tag 2 as in the request class, so the field numbering differs between
		/// the two messages.
		/// </summary>
		private int _qualityId = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"qualityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int qualityId
		{
			get { return _qualityId; }
			set { _qualityId = value; }
		}
		/// <summary>
		/// Tag 6 here, while the request class uses tag 5 for a field of the same name.
		/// </summary>
		private int _entranceId = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"entranceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int entranceId
		{
			get { return _entranceId; }
			set { _entranceId = value; }
		}
		/// <summary>
		/// Holds any unrecognised tags so they are preserved when the message is written again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
