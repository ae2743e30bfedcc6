/*
 * Returns one reach level detail as a protobuf-net message: an id, a repeated ReachCondItem list,
 * a roleReachCount and a nested ReachRewardItem under tags 1 to 4. The list has the same element
 * type as in C2853_ReachDayDetailRespMessage but sits at tag 2 here instead of tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2870_ReachLevelDetailRespMessage")]
	public class C2870_ReachLevelDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2870_ReachLevelDetailRespMessage() {}

		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// The list is get-only and filled by appending each tag 2 entry; it starts empty and is
		/// never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ReachCondItem> _items = new global::System.Collections.Generic.List<ReachCondItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ReachCondItem> items
		{
			get { return _items; }
		}
		private int _roleReachCount = default(int);
		/// <summary>
		/// A roleReachCount of 0 is not written, and it reads back as 0 when tag 3 is missing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleReachCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleReachCount
		{
			get { return _roleReachCount; }
			set { _roleReachCount = value; }
		}
		private ReachRewardItem _reachRewardItem;
		/// <summary>
		/// This nested message sits at tag 4 and is null when absent, so readers must test it
		/// before use.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reachRewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReachRewardItem reachRewardItem
		{
			get { return _reachRewardItem; }
			set { _reachRewardItem = value; }
		}

		/// <summary>
		/// Keeps unknown tags from the input so a later write includes them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
