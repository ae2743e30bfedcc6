/*
 * Result notice combining a repeated list of ProtoDrop.DropRewardItem at tag 1, two repeated lists
 * of ProtoCommon.BattleStatRoleItem at tags 2 and 4, and ints selfScore, targetScore and type at
 * tags 3, 5 and 6. The lists are readonly and never null, so readers can iterate them without
 * checks even when the payload omits them.
 */
namespace ProtoBattlefield
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0794_BattlefieldResultNotifyMessage")]
	public class C0794_BattlefieldResultNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0794_BattlefieldResultNotifyMessage() {}

		/// <summary>
		/// protobuf-net calls Add on this existing list while decoding, so merging a second payload
		/// into the same instance appends to the earlier entries instead of replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> _item = new global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> item
		{
			get { return _item; }
		}

		/// <summary>
		/// selfItem and targetItem share one element type but use different tags, 2 and 4, so
		/// swapping the tag numbers would swap the two sides without any decode error.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.BattleStatRoleItem> _selfItem = new global::System.Collections.Generic.List<global::ProtoCommon.BattleStatRoleItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"selfItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.BattleStatRoleItem> selfItem
		{
			get { return _selfItem; }
		}

		private int _selfScore;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"selfScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selfScore
		{
			get { return _selfScore; }
			set { _selfScore = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoCommon.BattleStatRoleItem> _targetItem = new global::System.Collections.Generic.List<global::ProtoCommon.BattleStatRoleItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"targetItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.BattleStatRoleItem> targetItem
		{
			get { return _targetItem; }
		}

		private int _targetScore;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"targetScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetScore
		{
			get { return _targetScore; }
			set { _targetScore = value; }
		}

		/// <summary>
		/// A type of 0 equals the default and is dropped on write, so it cannot be told apart from
		/// a missing tag 6.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
