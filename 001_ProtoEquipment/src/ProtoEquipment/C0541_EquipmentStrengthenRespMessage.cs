/*
 * Defines a protobuf-net contract for a response with an outcome flag, a text field, an item
 * identifier, several integers, a repeated list of attribute entries and one nested consume
 * record. The class holds data only. A protobuf-net serializer reads and writes it by ProtoMember
 * tag, so the tags 1 to 11, not the names or the member order, form the contract with the peer.
 * Members left at their DefaultValue are not written, and input fields with unknown tags are kept
 * in the extension object.
 */
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0541_EquipmentStrengthenRespMessage")]
	public class C0541_EquipmentStrengthenRespMessage : global::ProtoBuf.IExtensible
	{
		public C0541_EquipmentStrengthenRespMessage() {}
		
		/// <summary>
		/// Encoded as a varint under tag 1: true is written as the two bytes 08 01, while false
		/// equals the DefaultValue and is skipped.
		/// </summary>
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
		/// <summary>
		/// TwosComplement writes a plain varint, so small non-negative values are cheap but a
		/// negative value such as -1 takes ten bytes after the key; the peer must decode tag 4 with
		/// the same int32 encoding.
		/// </summary>
		private int _containerType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"containerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int containerType
		{
			get { return _containerType; }
			set { _containerType = value; }
		}
		private int _newStrengthenLevel = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"newStrengthenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newStrengthenLevel
		{
			get { return _newStrengthenLevel; }
			set { _newStrengthenLevel = value; }
		}
		/// <summary>
		/// Get-only and readonly: protobuf-net fills the repeated field by adding to this list, so
		/// decoding into an instance that already holds entries appends rather than replaces, and
		/// callers change the contents with Clear and Add. Each entry goes out as its own
		/// length-delimited record under key byte 0x32 (tag 6, wire type 2).
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _newAttrItems = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"newAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> newAttrItems
		{
			get { return _newAttrItems; }
		}
		
		private bool _faceBlack = default(bool);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"faceBlack", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool faceBlack
		{
			get { return _faceBlack; }
			set { _faceBlack = value; }
		}
		/// <summary>
		/// Null by default, and a null nested record is not written, so a decoded message without
		/// tag 8 leaves this null and readers must check before use.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsNumItem _strengthenConsume = null;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"strengthenConsume", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsNumItem strengthenConsume
		{
			get { return _strengthenConsume; }
			set { _strengthenConsume = value; }
		}
		private int _newBattleSocre = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"newBattleSocre", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newBattleSocre
		{
			get { return _newBattleSocre; }
			set { _newBattleSocre = value; }
		}
		private int _newMaxStarLevel = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"newMaxStarLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newMaxStarLevel
		{
			get { return _newMaxStarLevel; }
			set { _newMaxStarLevel = value; }
		}
		private int _positionType = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"positionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int positionType
		{
			get { return _positionType; }
			set { _positionType = value; }
		}
		/// <summary>
		/// Stores fields whose tags this class does not declare, so a newer peer's extra data
		/// survives a decode and re-encode.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
		
}
