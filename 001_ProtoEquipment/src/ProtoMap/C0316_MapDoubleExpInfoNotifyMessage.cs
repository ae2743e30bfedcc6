/*
 * Notification carrying one ProtoGoodsCommon.GoodsBaseItem, doubleExpGoods, as a nested message at
 * tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0316_MapDoubleExpInfoNotifyMessage")]
	public class C0316_MapDoubleExpInfoNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0316_MapDoubleExpInfoNotifyMessage() {}

		/// <summary>
		/// The field is null by default and is omitted while null. A notify with no goods assigned
		/// serializes to an empty message and decodes with doubleExpGoods still null.
		/// </summary>
		private ProtoGoodsCommon.GoodsBaseItem _doubleExpGoods = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"doubleExpGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsBaseItem doubleExpGoods
		{
			get { return _doubleExpGoods; }
			set { _doubleExpGoods = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
