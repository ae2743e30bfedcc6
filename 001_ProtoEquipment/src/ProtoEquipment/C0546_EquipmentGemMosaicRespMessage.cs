/*
 * Defines a protobuf-net response contract with an outcome flag, text, an item identifier, a
 * container integer, one nested gem record, a score and a position integer under tags 1 to 7.
 * Scalars at their default are left off the wire and the nested record is left off while null, so
 * each member decodes to its initializer when absent.
 */
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0546_EquipmentGemMosaicRespMessage")]
	public class C0546_EquipmentGemMosaicRespMessage : global::ProtoBuf.IExtensible
	{
		public C0546_EquipmentGemMosaicRespMessage() {}
		
		private bool _success = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private string _goodsInstanceId = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goodsInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string goodsInstanceId
		{
			get { return _goodsInstanceId; }
			set { _goodsInstanceId = value; }
		}
		private int _containerType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"containerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int containerType
		{
			get { return _containerType; }
			set { _containerType = value; }
		}
		/// <summary>
		/// Null by default and not written while null; a decoded message lacking tag 5 leaves it
		/// null, so readers check before use.
		/// </summary>
		private ProtoGoodsCommon.GoodsEquipmentGemItem _gemItem = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gemItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsEquipmentGemItem gemItem
		{
			get { return _gemItem; }
			set { _gemItem = value; }
		}
		private int _newBattleSocre = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"newBattleSocre", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newBattleSocre
		{
			get { return _newBattleSocre; }
			set { _newBattleSocre = value; }
		}
		/// <summary>
		/// Key byte 0x38 (tag 7, varint); a negative position costs ten bytes because
		/// TwosComplement encodes int32 as a sign-extended 64-bit varint.
		/// </summary>
		private int _positionType = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"positionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int positionType
		{
			get { return _positionType; }
			set { _positionType = value; }
		}
		/// <summary>
		/// Unknown tags from the peer are stored here and written out again when this object is
		/// serialized.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
