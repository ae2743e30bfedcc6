/*
 * Defines a protobuf-net message that combines two MakeGoodsItem entries (tags 1 and 2), a
 * ProtoGoodsCommon.TokenAndGoodsItem (tag 3) and an integer formulaId (tag 4). Each object field
 * is embedded as a nested message and stays null if the sender leaves it out, so readers must
 * handle either goods item being missing.
 */
using System;
using ProtoBuf;
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1341_EquipmentMakeFirstRespMessage")]
	public class C1341_EquipmentMakeFirstRespMessage : global::ProtoBuf.IExtensible
	{
		public C1341_EquipmentMakeFirstRespMessage() {}
		
		/// <summary>
		/// Null by default; a null value produces no bytes on write.
		/// </summary>
		private MakeGoodsItem _goodsItem1 = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsItem1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MakeGoodsItem goodsItem1
		{
			get { return _goodsItem1; }
			set { _goodsItem1 = value; }
		}
		/// <summary>
		/// Independent of goodsItem1; either one can be null without affecting the other.
		/// </summary>
		private MakeGoodsItem _goodsItem2 = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsItem2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MakeGoodsItem goodsItem2
		{
			get { return _goodsItem2; }
			set { _goodsItem2 = value; }
		}
		/// <summary>
		/// Although named in the plural, this is a single nested object, not a list; it is null
		/// when absent.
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
		/// Zero is the default and is not written.
		/// </summary>
		private int _formulaId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"formulaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int formulaId
		{
			get { return _formulaId; }
			set { _formulaId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
