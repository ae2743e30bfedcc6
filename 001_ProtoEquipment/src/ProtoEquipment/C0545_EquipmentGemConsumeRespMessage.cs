/*
 * Defines a protobuf-net response contract holding a repeated list of consume entries and a
 * repeated list of integers, plus the nested entry type. Both lists are readonly and get-only, so
 * decoding and callers add to them in place. Nothing links an entry in one list to a position in
 * the other.
 */
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0545_EquipmentGemConsumeRespMessage")]
	public class C0545_EquipmentGemConsumeRespMessage : global::ProtoBuf.IExtensible
	{
		public C0545_EquipmentGemConsumeRespMessage() {}
		
		/// <summary>
		/// Each entry is written as its own length-delimited record under key byte 0x0A, in list
		/// order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<EquipmentGemConsumeItem> _consumeItems = new global::System.Collections.Generic.List<EquipmentGemConsumeItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"consumeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<EquipmentGemConsumeItem> consumeItems
		{
			get { return _consumeItems; }
		}
		
		/// <summary>
		/// Not marked packed, so each integer is written with its own key: the list [1, 3] becomes
		/// 10 01 10 03, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _vipLevels = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"vipLevels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> vipLevels
		{
			get { return _vipLevels; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
			/// <summary>
			/// One entry of three varint integers under tags 1 to 3; an entry with all three at
			/// zero encodes as an empty nested record, which still appears in the outer list as the
			/// pair 0A 00.
			/// </summary>
			[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipmentGemConsumeItem")]
	public class EquipmentGemConsumeItem : global::ProtoBuf.IExtensible
	{
		public EquipmentGemConsumeItem() {}
		
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _mosaicConsume = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mosaicConsume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mosaicConsume
		{
			get { return _mosaicConsume; }
			set { _mosaicConsume = value; }
		}
		private int _exciseConsume = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exciseConsume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exciseConsume
		{
			get { return _exciseConsume; }
			set { _exciseConsume = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
