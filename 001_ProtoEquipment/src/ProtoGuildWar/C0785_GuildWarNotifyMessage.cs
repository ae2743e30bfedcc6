/*
 * Notification pairing the two sides of a guild war by name and by count: selfGuildName and
 * selfNum in fields 1 and 2, targetGuildName and targetNum in fields 3 and 4.
 */
namespace ProtoGuildWar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0785_GuildWarNotifyMessage")]
	public class C0785_GuildWarNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0785_GuildWarNotifyMessage() {}

		/// <summary>
		/// Names start as empty strings to match DefaultValue(""), so a missing name decodes as
		/// empty instead of null.
		/// </summary>
		private string _selfGuildName = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"selfGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string selfGuildName
		{
			get { return _selfGuildName; }
			set { _selfGuildName = value; }
		}

		/// <summary>
		/// selfNum and targetNum are varint ints; a count of 0 equals the default, is dropped from
		/// the wire and reads back as 0.
		/// </summary>
		private int _selfNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"selfNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selfNum
		{
			get { return _selfNum; }
			set { _selfNum = value; }
		}

		private string _targetGuildName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string targetGuildName
		{
			get { return _targetGuildName; }
			set { _targetGuildName = value; }
		}

		private int _targetNum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"targetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetNum
		{
			get { return _targetNum; }
			set { _targetNum = value; }
		}

		/// <summary>
		/// Holds fields the class does not declare, created lazily by Extensible.GetExtensionObject
		/// only when createIfMissing is true, so they survive a read and rewrite.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
