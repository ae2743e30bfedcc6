/*
 * Detail reply pairing a shared base item with a repeated list of goal condition items at tags 1
 * and 2. An absent or empty reply gives null for the base item and an empty list.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2831_MarketGoalDetailRespMessage")]
	public class C2831_MarketGoalDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2831_MarketGoalDetailRespMessage() {}

		/// <summary>
		/// Null when the sender omits field 1.
		/// </summary>
		private MarketBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		/// <summary>
		/// Never null; entries arrive in wire order and are appended, so clear it before reusing an
		/// instance for another read.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MarketGoalCondItem> _goalCondItems = new global::System.Collections.Generic.List<MarketGoalCondItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"goalCondItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MarketGoalCondItem> goalCondItems
		{
			get { return _goalCondItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
