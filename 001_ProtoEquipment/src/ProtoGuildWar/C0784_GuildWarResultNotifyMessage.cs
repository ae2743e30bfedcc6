/*
 * Notification carrying the end state of a guild war between two sides, self and target. Each side
 * has a name, a score and a repeated list of GuildWarRoleItem rows, and the message adds a battle
 * time and a type code. protobuf-net maps the eight properties to fields 1 to 8 in declaration
 * order; self uses 2, 3 and 4, and target mirrors it with 5, 6 and 7.
 */
namespace ProtoGuildWar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0784_GuildWarResultNotifyMessage")]
	public class C0784_GuildWarResultNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0784_GuildWarResultNotifyMessage() {}

		/// <summary>
		/// FixedSize writes the float as a fixed 4-byte value after tag 0x0D; 0.0 equals the
		/// default and is not written.
		/// </summary>
		private float _battleTime;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float battleTime
		{
			get { return _battleTime; }
			set { _battleTime = value; }
		}

		private string _selfGuildName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"selfGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string selfGuildName
		{
			get { return _selfGuildName; }
			set { _selfGuildName = value; }
		}

		/// <summary>
		/// Readonly and getter-only, so deserialization adds each field-3 record to this list; it
		/// is empty, not null, when none arrive.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildWar.GuildWarRoleItem> _selfItem = new global::System.Collections.Generic.List<global::ProtoGuildWar.GuildWarRoleItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"selfItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildWar.GuildWarRoleItem> selfItem
		{
			get { return _selfItem; }
		}

		private int _selfScore;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"selfScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selfScore
		{
			get { return _selfScore; }
			set { _selfScore = value; }
		}

		private string _targetGuildName = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"targetGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string targetGuildName
		{
			get { return _targetGuildName; }
			set { _targetGuildName = value; }
		}

		/// <summary>
		/// Follows the same pattern as selfItem under field 6; the two lists are filled
		/// independently and nothing here ties their lengths together.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildWar.GuildWarRoleItem> _targetItem = new global::System.Collections.Generic.List<global::ProtoGuildWar.GuildWarRoleItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"targetItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildWar.GuildWarRoleItem> targetItem
		{
			get { return _targetItem; }
		}

		/// <summary>
		/// Example: targetScore = 150 becomes tag 0x38 (field 7, varint) and then bytes 0x96 0x01,
		/// because 150 needs two 7-bit groups.
		/// </summary>
		private int _targetScore;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"targetScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetScore
		{
			get { return _targetScore; }
			set { _targetScore = value; }
		}

		/// <summary>
		/// type is a plain int; 0 is not sent.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
