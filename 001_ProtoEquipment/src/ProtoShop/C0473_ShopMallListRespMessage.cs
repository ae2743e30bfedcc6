/*
 * Response carrying only a repeated list of ShopMallItem records under tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoShop
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0473_ShopMallListRespMessage")]
	public class C0473_ShopMallListRespMessage : global::ProtoBuf.IExtensible
	{
		public C0473_ShopMallListRespMessage() {}

		/// <summary>
		/// Readonly list filled in place; an empty list encodes to nothing, so the whole message
		/// can be zero bytes long.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ShopMallItem> _shopList = new global::System.Collections.Generic.List<ShopMallItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"shopList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ShopMallItem> shopList
		{
			get { return _shopList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
