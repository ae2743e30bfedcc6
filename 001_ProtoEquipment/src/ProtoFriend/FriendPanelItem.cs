/*
 * Panel entry built around a nested FriendBaseItem (tag 1) plus nine optional scalar fields, three
 * bools and six integers, under tags 2 to 10 for protobuf-net. Every scalar starts at false or 0
 * and is skipped on write while it keeps that value, so a receiver fills in the same defaults for
 * anything not sent. The nested baseItem is the only public member that can be null after
 * decoding.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendPanelItem")]
	public class FriendPanelItem : global::ProtoBuf.IExtensible
	{
		public FriendPanelItem() {}

		/// <summary>
		/// Defaults to null; protobuf-net only creates a FriendBaseItem here when tag 1 is present
		/// in the data being read.
		/// </summary>
		private global::ProtoFriend.FriendBaseItem _baseItem = default(global::ProtoFriend.FriendBaseItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoFriend.FriendBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}

		/// <summary>
		/// Bools travel as a varint 0 or 1, and with a default of false only true values cost bytes
		/// on the wire.
		/// </summary>
		private bool _canRecall;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"canRecall", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool canRecall
		{
			get { return _canRecall; }
			set { _canRecall = value; }
		}

		/// <summary>
		/// maxRelation, relationLevel and relationValue are independent ints; nothing here relates
		/// them or bounds them against each other.
		/// </summary>
		private int _maxRelation;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxRelation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxRelation
		{
			get { return _maxRelation; }
			set { _maxRelation = value; }
		}

		private bool _online;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"online", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool online
		{
			get { return _online; }
			set { _online = value; }
		}

		private int _relationLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"relationLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int relationLevel
		{
			get { return _relationLevel; }
			set { _relationLevel = value; }
		}

		private int _relationType;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"relationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int relationType
		{
			get { return _relationType; }
			set { _relationType = value; }
		}

		private int _relationValue;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"relationValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int relationValue
		{
			get { return _relationValue; }
			set { _relationValue = value; }
		}

		private bool _startFromGameCenter;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"startFromGameCenter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool startFromGameCenter
		{
			get { return _startFromGameCenter; }
			set { _startFromGameCenter = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Tag 10 is the highest in this message; both 9 and 10 still fit in a one-byte key,
		/// because keys for tags under 16 do.
		/// </summary>
		private int _vipType;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"vipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vipType
		{
			get { return _vipType; }
			set { _vipType = value; }
		}

		/// <summary>
		/// Keeps any fields with tags outside 1 to 10 that were read from the wire, so they can be
		/// written back unchanged.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
