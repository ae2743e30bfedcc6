/*
 * Defines a contract of two strings, a nested LeftItem, an int and a nested PointItem from
 * ProtoCommon, tagged 1 to 5. The nested messages are encoded inside their own tags, so LeftItem's
 * fields travel within tag 3. Both nested references start null, while the strings start non-null.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HallOfFameInfoItem")]
	public class HallOfFameInfoItem : global::ProtoBuf.IExtensible
	{
		public HallOfFameInfoItem() {}

		/// <summary>
		/// Carried as a plain string on the wire. No parsing or format check happens here.
		/// </summary>
		private string _dateTime = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dateTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string dateTime
		{
			get { return _dateTime; }
			set { _dateTime = value; }
		}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// Null until set or read from tag 3. Only a non-null value is written.
		/// </summary>
		private global::ProtoArena.LeftItem _leftItem = default(global::ProtoArena.LeftItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leftItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoArena.LeftItem leftItem
		{
			get { return _leftItem; }
			set { _leftItem = value; }
		}

		private int _rankId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}

		/// <summary>
		/// Comes from another namespace, so any change to PointItem's contract changes what tag 5
		/// holds here.
		/// </summary>
		private global::ProtoCommon.PointItem _statueInfo = default(global::ProtoCommon.PointItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"statueInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.PointItem statueInfo
		{
			get { return _statueInfo; }
			set { _statueInfo = value; }
		}

		/// <summary>
		/// Keeps unknown fields so a round trip through this class does not lose them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
