/*
 * Detail reply with a shared base item at tag 1 and a repeated list of red packet items at tag 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2829_MarketRedPacketDetailRespMessage")]
	public class C2829_MarketRedPacketDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2829_MarketRedPacketDetailRespMessage() {}

		/// <summary>
		/// Has no initializer, so it is null whenever field 1 is absent.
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
		/// Readonly list created with the instance; deserialization appends entries to it, and an
		/// empty list adds nothing to the output.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MarketRedPacketItem> _packets = new global::System.Collections.Generic.List<MarketRedPacketItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"packets", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MarketRedPacketItem> packets
		{
			get { return _packets; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
