/*
 * Describes one extra reward entry, as listed in C1026_TanBaoDetailRespMessage.extraRewards. It
 * holds a list of ProtoDrop.DropRewardItem under tag 1, then the bools canReceive and hasReceived,
 * an int id, an int rewardId and an int times under tags 2 to 6. The two bools are independent
 * fields that nothing here keeps consistent, so both may be true or both false.
 */
using System;
using System.Collections.Generic;
namespace ProtoTanBao
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TanBaoExtraRewardItem")]
	public class TanBaoExtraRewardItem : global::ProtoBuf.IExtensible
	{
		public TanBaoExtraRewardItem() {}

		/// <summary>
		/// Read-only and created with the item, so it is an empty list rather than null when tag 1
		/// is absent. Each decoded DropRewardItem is appended in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> _extraRewards = new global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"extraRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> extraRewards
		{
			get { return _extraRewards; }
		}
		private bool _canReceive = default(bool);
		/// <summary>
		/// A sent false is not written because it equals the default, so false and absent decode
		/// alike.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"canReceive", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool canReceive
		{
			get { return _canReceive; }
			set { _canReceive = value; }
		}
		private bool _hasReceived = default(bool);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hasReceived", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool hasReceived
		{
			get { return _hasReceived; }
			set { _hasReceived = value; }
		}
		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _rewardId = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardId
		{
			get { return _rewardId; }
			set { _rewardId = value; }
		}

		/// <summary>
		/// Declared without an initializer, yet it starts at 0 like the other ints. Tags 1 to 6 are
		/// all taken in this message, so a new field needs another number.
		/// </summary>
		private int _times;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
