/*
 * Guild boss list notification with an optional nested point record at tag 1, a rank id at tag 2,
 * a repeated list of GuildBossItem entries at tag 3, and three countdown ints for open, over and
 * close at tags 4 to 6. Each listed boss carries an indexId, a name that
 * C1591_GuildBossChangeStateNotifyMessage also sends alongside a type.
 */
using System;
using System.Collections.Generic;
namespace ProtoWorship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1590_GuildBossListNotifyMessage")]
	public class C1590_GuildBossListNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1590_GuildBossListNotifyMessage() {}

		/// <summary>
		/// A type from ProtoPartner, null when tag 1 is absent.
		/// </summary>
		private ProtoPartner.PartnerGroupPointItem _pointItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pointItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoPartner.PartnerGroupPointItem pointItem
		{
			get { return _pointItem; }
			set { _pointItem = value; }
		}
		/// <summary>
		/// Varint at tag 2, and the default of 0 is not sent.
		/// </summary>
		private int _rankId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}
		/// <summary>
		/// The repeated tag 3 is filled by appending in wire order. A message with no bosses leaves
		/// it empty rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GuildBossItem> _guildBossItems = new global::System.Collections.Generic.List<GuildBossItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"guildBossItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GuildBossItem> guildBossItems
		{
			get { return _guildBossItems; }
		}
		/// <summary>
		/// The three countdowns are separate varints. Any that is 0 is omitted, so an absent
		/// countdown reads as 0.
		/// </summary>
		private int _countDownOpen = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"countDownOpen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int countDownOpen
		{
			get { return _countDownOpen; }
			set { _countDownOpen = value; }
		}
		private int _countDownOver = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"countDownOver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int countDownOver
		{
			get { return _countDownOver; }
			set { _countDownOver = value; }
		}
		/// <summary>
		/// Tag 6: a value of 60 is written as key 0x30 and byte 0x3C.
		/// </summary>
		private int _countDownClose = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"countDownClose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int countDownClose
		{
			get { return _countDownClose; }
			set { _countDownClose = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
