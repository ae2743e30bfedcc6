/*
 * Request naming a shop by its integer shopId in tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoShop
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0472_ShopRefreshReqMessage")]
	public class C0472_ShopRefreshReqMessage : global::ProtoBuf.IExtensible
	{
		public C0472_ShopRefreshReqMessage() {}

		/// <summary>
		/// A shopId of 0 is not written, so the receiver sees an empty message and reads 0.
		/// </summary>
		private int _shopId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
