/*
 * Holds a protobuf-net message of six numbered fields: a float, three ints, a repeated int list
 * and a repeated ReactiveItem list. Each scalar is written only when it differs from its zero
 * default. The two lists have no setter, so a deserializer fills this instance's own lists in
 * place.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C3999_ActivityPanelReactiveRespMessage")]
	public class C3999_ActivityPanelReactiveRespMessage : global::ProtoBuf.IExtensible
	{
		public C3999_ActivityPanelReactiveRespMessage() {}

		private float _curReactive;
		/// <summary>
		/// FixedSize writes the float as 4 little-endian bytes after key byte 0x0D (tag 1, wire
		/// type 5), so a written value always takes five bytes; 0.0 equals the default and is
		/// skipped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curReactive", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float curReactive
		{
			get { return _curReactive; }
			set { _curReactive = value; }
		}

		private int _panelId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"panelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int panelId
		{
			get { return _panelId; }
			set { _panelId = value; }
		}

		/// <summary>
		/// Repeated and not packed, so each id is its own tag-3 varint: ids 7 and 9 become 0x18
		/// 0x07 0x18 0x09. Reading into an instance that already holds ids appends to them rather
		/// than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _receviedIds = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(3, Name=@"receviedIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> receviedIds
		{
			get { return _receviedIds; }
		}

		/// <summary>
		/// Each ReactiveItem goes out as a separate length-delimited tag-4 record, in list order;
		/// an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoActivity.ReactiveItem> _rewardItems = new global::System.Collections.Generic.List<global::ProtoActivity.ReactiveItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"rewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoActivity.ReactiveItem> rewardItems
		{
			get { return _rewardItems; }
		}

		private int _worldExpRatio;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"worldExpRatio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int worldExpRatio
		{
			get { return _worldExpRatio; }
			set { _worldExpRatio = value; }
		}

		private int _worldLevel;
		/// <summary>
		/// Tags 5 and 6 are plain varints, so a worldLevel of 40 writes 0x30 0x28, and 0 is
		/// omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"worldLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int worldLevel
		{
			get { return _worldLevel; }
			set { _worldLevel = value; }
		}

		/// <summary>
		/// Holds fields whose tags this class does not declare, filled while reading.
		/// GetExtensionObject creates it only when createIfMissing is true, so messages with no
		/// unknown fields never allocate it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
