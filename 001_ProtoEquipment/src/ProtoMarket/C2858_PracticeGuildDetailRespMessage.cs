/*
 * Returns a list of PracticeGuildItem entries at tag 1, a nested ShapeItem at tag 2 and a
 * rewardName string at tag 3 as a protobuf-net message.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2858_PracticeGuildDetailRespMessage")]
	public class C2858_PracticeGuildDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2858_PracticeGuildDetailRespMessage() {}

		/// <summary>
		/// items is never null; protobuf-net appends each tag 1 entry to this list when reading,
		/// keeping wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PracticeGuildItem> _items = new global::System.Collections.Generic.List<PracticeGuildItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PracticeGuildItem> items
		{
			get { return _items; }
		}
		private ProtoCommon.ShapeItem _shape;
		/// <summary>
		/// shape is tag 2 here but tag 3 in C2857_PracticeItemDetailRespMessage, because tags are
		/// local to each message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shape", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.ShapeItem shape
		{
			get { return _shape; }
			set { _shape = value; }
		}
		/// <summary>
		/// rewardName is an empty string by default and is not written while empty.
		/// </summary>
		private string _rewardName = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rewardName
		{
			get { return _rewardName; }
			set { _rewardName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
