/*
 * Holds one protobuf-net message: a nested MarketBaseItem, a repeated list of GalaGoodsItem, a
 * total score and a repeated list of integers. Both lists are get-only and are filled in place
 * when the message is read. The nested item and the score come in through setters.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2848_GalaDetailRespMessage")]
	public class C2848_GalaDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2848_GalaDetailRespMessage() {}
		
		private MarketBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		/// <summary>
		/// Each GalaGoodsItem is written as its own length-delimited entry under tag 2, and the
		/// order on the wire matches the order in the list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GalaGoodsItem> _goods = new global::System.Collections.Generic.List<GalaGoodsItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GalaGoodsItem> goods
		{
			get { return _goods; }
		}
  
		private int _scoreTotal = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"scoreTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int scoreTotal
		{
			get { return _scoreTotal; }
			set { _scoreTotal = value; }
		}
		/// <summary>
		/// No IsPacked is set, so each integer is written with its own tag 4 key. For example,
		/// three values cost three keys plus three varints.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _scoreAwardGears = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(4, Name=@"scoreAwardGears", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> scoreAwardGears
		{
			get { return _scoreAwardGears; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
