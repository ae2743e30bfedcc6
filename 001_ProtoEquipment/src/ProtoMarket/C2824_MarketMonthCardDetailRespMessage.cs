/*
 * Detail reply with a shared base item, an openSubscribe flag and a repeated list of
 * MarketMonthCardItem entries, under tags 1 to 3.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2824_MarketMonthCardDetailRespMessage")]
	public class C2824_MarketMonthCardDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2824_MarketMonthCardDetailRespMessage() {}

		/// <summary>
		/// Null when field 1 is missing.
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
		/// False equals the DefaultValue and is not written, so an absent flag and false read
		/// alike.
		/// </summary>
		private bool _openSubscribe = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"openSubscribe", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool openSubscribe
		{
			get { return _openSubscribe; }
			set { _openSubscribe = value; }
		}
		/// <summary>
		/// Created empty and never replaced. Reading appends each repeated entry in wire order, so
		/// reusing an instance for a second read adds to what is already there.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MarketMonthCardItem> _cardItems = new global::System.Collections.Generic.List<MarketMonthCardItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"cardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MarketMonthCardItem> cardItems
		{
			get { return _cardItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
