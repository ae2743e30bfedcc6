/*
 * Detail reply with a shared base item at tag 1 and a repeated list of daily gift items at tag 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2827_MarketChargeDailyDetailRespMessage")]
	public class C2827_MarketChargeDailyDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2827_MarketChargeDailyDetailRespMessage() {}

		/// <summary>
		/// Null when the sender omits it, so read it with a null check.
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
		/// Getter-only: protobuf-net adds decoded gifts into this instance in their wire order, and
		/// it skips the field entirely while the list is empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MarketChargeDailyItem> _gifts = new global::System.Collections.Generic.List<MarketChargeDailyItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MarketChargeDailyItem> gifts
		{
			get { return _gifts; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
