/*
 * Wraps a single nullable MarketBaseItem at tag 1 in a protobuf-net message. When baseItem is null
 * nothing is written, and a reader gets null back.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2845_MarketConsumeRankPanelRespMessage")]
	public class C2845_MarketConsumeRankPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C2845_MarketConsumeRankPanelRespMessage() {}

		/// <summary>
		/// This is a nested message: protobuf-net writes it length-prefixed under tag 1 and creates
		/// a new instance when reading.
		/// </summary>
		private MarketBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
