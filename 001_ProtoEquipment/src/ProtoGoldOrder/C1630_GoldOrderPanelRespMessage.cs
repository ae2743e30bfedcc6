/*
 * Carries the GoldOrder panel state returned for request 1630 under tags 1 to 9. It holds progress
 * (curExp, maxExp, level, maxLevel), identifiers (id, questGroupId, shopId), a flag and a time
 * string. protobuf-net maps each property by tag number, and a field equal to its DefaultValue is
 * skipped on write and left at that default on read. As a result, a freshly built instance
 * serializes to nothing.
 */
namespace ProtoGoldOrder
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1630_GoldOrderPanelRespMessage")]
	public class C1630_GoldOrderPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1630_GoldOrderPanelRespMessage() {}

		/// <summary>
		/// curExp is a float written as four fixed bytes, while maxExp is an int varint. Dividing
		/// curExp by maxExp therefore promotes to float: 50f / 200 gives 0.25 rather than the 0
		/// that int division would give.
		/// </summary>
		private float _curExp;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curExp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float curExp
		{
			get { return _curExp; }
			set { _curExp = value; }
		}

		private int _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Tag 3 varint; level 0 matches the default and is not written, so a panel reporting level
		/// 0 and one omitting level deserialize alike.
		/// </summary>
		private int _level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _maxExp;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxExp
		{
			get { return _maxExp; }
			set { _maxExp = value; }
		}

		private int _maxLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxLevel
		{
			get { return _maxLevel; }
			set { _maxLevel = value; }
		}

		/// <summary>
		/// Tag 6 bool; only true is written, as key 0x30 then byte 0x01, because false equals the
		/// default.
		/// </summary>
		private bool _openGold;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"openGold", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool openGold
		{
			get { return _openGold; }
			set { _openGold = value; }
		}

		/// <summary>
		/// overTime is stored as a plain string and is not parsed here, so its format is up to the
		/// code that reads it.
		/// </summary>
		private string _overTime = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"overTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string overTime
		{
			get { return _overTime; }
			set { _overTime = value; }
		}

		private int _questGroupId;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"questGroupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questGroupId
		{
			get { return _questGroupId; }
			set { _questGroupId = value; }
		}

		/// <summary>
		/// shopId is keyed by byte 0x48, which is (9 &lt;&lt; 3) | 0. Tag numbers, not property
		/// order or names, define the wire layout, so renumbering breaks decoding against the other
		/// side.
		/// </summary>
		private int _shopId;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
