/*
 * Returns a list of PracticeTitleItem entries, a remainTime int and a nested MarketBaseItem under
 * tags 1 to 3 as a protobuf-net message. The list is never null, baseItem may be null, and
 * remainTime is left out of the output while it is 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2856_PracticeDetailRespMessage")]
	public class C2856_PracticeDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2856_PracticeDetailRespMessage() {}

		/// <summary>
		/// The list is readonly and exposed without a setter, so protobuf-net adds each tag 1 entry
		/// to this instance instead of assigning a new list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PracticeTitleItem> _practiceTitleItems = new global::System.Collections.Generic.List<PracticeTitleItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"practiceTitleItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PracticeTitleItem> practiceTitleItems
		{
			get { return _practiceTitleItems; }
		}
		private int _remainTime = default(int);
		/// <summary>
		/// remainTime is a signed int sent as a varint; a negative value is allowed by the type and
		/// costs ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}
		private MarketBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
