/*
 * Describes one entry of the goods list in C2848_GalaDetailRespMessage as a protobuf-net
 * sub-message. It holds a nested TokenAndGoodsItem, a TokenTypeValueItem price, and score, state
 * and key integers. It is read and written as a length-delimited entry inside that list.
 */
using System;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GalaGoodsItem")]
	public class GalaGoodsItem : global::ProtoBuf.IExtensible
	{
		public GalaGoodsItem() {}
		
		/// <summary>
		/// Both nested items default to null and are left out when null, so a reader must check
		/// them before use.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _goodsItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}
  
		private ProtoCommon.TokenTypeValueItem _price;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem price
		{
			get { return _price; }
			set { _price = value; }
		}
  
		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

  
		/// <summary>
		/// state and key are 0 whenever the sender left them unset.
		/// </summary>
		private int _state = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// Tag 5 is fixed for this field, and changing it breaks compatibility with peers built on
		/// the same layout.
		/// </summary>
		private int _key = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int key
		{
			get { return _key; }
			set { _key = value; }
		}
		/// <summary>
		/// Holds unknown tags inside each entry so they survive a round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
