/*
 * Describes call details: a repeated list of CallCondItem at field 1, a MarketBaseItem at field 2,
 * a ProgressItem at field 3 and a repeated list of CallShowRewardItem at field 4. Here a list
 * takes field 1 and baseItem moves to field 2, unlike the token rank, flop detail and shop panel
 * replies, which put baseItem at field 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2895_CallDetailRespMessage")]
	public class C2895_CallDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2895_CallDetailRespMessage() {}

		private readonly global::System.Collections.Generic.List<CallCondItem> _condItems = new global::System.Collections.Generic.List<CallCondItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"condItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CallCondItem> condItems
		{
			get { return _condItems; }
		}
		private MarketBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		/// <summary>
		/// A nested message with no initializer. It is null and unsent until assigned, so readers
		/// must check it.
		/// </summary>
		private ProgressItem _progressItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"progressItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProgressItem progressItem
		{
			get { return _progressItem; }
			set { _progressItem = value; }
		}
		/// <summary>
		/// Both lists are readonly and start empty, so deserialization appends to them and an empty
		/// list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CallShowRewardItem> _showRewards = new global::System.Collections.Generic.List<CallShowRewardItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"showRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CallShowRewardItem> showRewards
		{
			get { return _showRewards; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
