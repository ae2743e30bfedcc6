/*
 * Defines a protobuf-net message carrying two integer counters under tags 1 and 2 and one nested
 * record under tag 3; nothing here relates the two counters to each other.
 */
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0544_EquipmentStrengthenDetailNotifyMessage")]
	public class C0544_EquipmentStrengthenDetailNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0544_EquipmentStrengthenDetailNotifyMessage() {}
		
		/// <summary>
		/// Zero is omitted on the wire; 7 would be written as 08 07.
		/// </summary>
		private int _totalTimes = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"totalTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalTimes
		{
			get { return _totalTimes; }
			set { _totalTimes = value; }
		}
		private int _successTimes = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"successTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int successTimes
		{
			get { return _successTimes; }
			set { _successTimes = value; }
		}
		/// <summary>
		/// A single nested record, not a repeated field: it defaults to null, is not written while
		/// null, and so decodes as null when tag 3 is absent.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _items = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem items
		{
			get { return _items; }
			set { _items = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
