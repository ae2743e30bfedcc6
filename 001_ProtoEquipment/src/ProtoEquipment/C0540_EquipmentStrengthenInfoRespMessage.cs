/*
 * Holds the fields of one equipment-strengthen info message: a text value, a list of attribute
 * type/value items, a token-and-goods item and three integer rates. protobuf-net reads and writes
 * these fields by tag number, and the class has no logic of its own. Unset scalars keep their
 * declared defaults, the serializer fills the list in place, and the extension object keeps tags
 * the class does not declare.
 */
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0540_EquipmentStrengthenInfoRespMessage")]
	public class C0540_EquipmentStrengthenInfoRespMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net needs this parameterless constructor to create an instance before it reads
		/// the fields into it.
		/// </summary>
		public C0540_EquipmentStrengthenInfoRespMessage() {}

		private string _addedContent = string.Empty;
		/// <summary>
		/// Tag 1 is optional with an empty-string default, so an empty value is not written, and a
		/// reader cannot tell empty from absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"addedContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string addedContent
		{
			get { return _addedContent; }
			set { _addedContent = value; }
		}

		/// <summary>
		/// The list has no setter, so the serializer adds each decoded tag-2 item to this same
		/// instance; reading into an object that already has items appends to them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _changeAttrItems = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"changeAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> changeAttrItems
		{
			get { return _changeAttrItems; }
		}

		/// <summary>
		/// This stays null when tag 3 is absent, so callers must check it before they use its
		/// members.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _consumeItem = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"consumeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem consumeItem
		{
			get { return _consumeItem; }
			set { _consumeItem = value; }
		}

		private int _extraRate;
		/// <summary>
		/// Plain varint encoding: a zero is not written because it equals the default, and a
		/// negative value takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"extraRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int extraRate
		{
			get { return _extraRate; }
			set { _extraRate = value; }
		}

		private int _guildBuildRate;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"guildBuildRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guildBuildRate
		{
			get { return _guildBuildRate; }
			set { _guildBuildRate = value; }
		}

		private int _successRate;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"successRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int successRate
		{
			get { return _successRate; }
			set { _successRate = value; }
		}

		/// <summary>
		/// Holds fields whose tags the class does not declare, so they survive a read followed by a
		/// write; it is created only when the serializer passes createIfMissing as true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
