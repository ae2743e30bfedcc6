/*
 * Defines a protobuf-net response contract with an outcome flag, a text field, an item identifier,
 * an integer, a repeated list of attribute entries and a score integer under tags 1 to 6. Omitted
 * scalars decode to their initial values, so a receiver sees false and zero rather than missing
 * values.
 */
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0543_EquipmentPolishRespMessage")]
	public class C0543_EquipmentPolishRespMessage : global::ProtoBuf.IExtensible
	{
		public C0543_EquipmentPolishRespMessage() {}
		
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
		/// Readonly list filled by appending during decode; each AttributeWithStarItem is its own
		/// tag-5 record (key byte 0x2A), so the order on the wire is the list order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttributeWithStarItem> _items = new global::System.Collections.Generic.List<ProtoCommon.AttributeWithStarItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttributeWithStarItem> items
		{
			get { return _items; }
		}
		
		/// <summary>
		/// A score of 0 equals the DefaultValue and is not sent, so a receiver cannot tell zero
		/// from absent; e.g. 1500 goes out as 30 DC 0B (0x5C with the continuation bit, then 11).
		/// </summary>
		private int _newBattleSocre = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"newBattleSocre", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newBattleSocre
		{
			get { return _newBattleSocre; }
			set { _newBattleSocre = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
