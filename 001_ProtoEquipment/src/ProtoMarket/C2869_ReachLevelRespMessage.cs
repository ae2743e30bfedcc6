/*
 * Returns a nested MarketBaseItem at tag 1 and a repeated list of ReachTitleItem at tag 2 as a
 * protobuf-net message.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2869_ReachLevelRespMessage")]
	public class C2869_ReachLevelRespMessage : global::ProtoBuf.IExtensible
	{
		public C2869_ReachLevelRespMessage() {}

		/// <summary>
		/// baseItem may be null after reading if tag 1 was absent, and nothing is written for it
		/// while it is null.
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
		/// The list is created once and exposed only through a getter, so it is never null and
		/// deserialization appends each tag 2 entry in order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ReachTitleItem> _reachTitleItems = new global::System.Collections.Generic.List<ReachTitleItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"reachTitleItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ReachTitleItem> reachTitleItems
		{
			get { return _reachTitleItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
