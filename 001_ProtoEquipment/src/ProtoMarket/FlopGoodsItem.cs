/*
 * Message describing one item with an int status, an int index, a ProtoGoodsCommon.GoodsLiteItem
 * liteItem and an int pool, all optional.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FlopGoodsItem")]
	public class FlopGoodsItem : global::ProtoBuf.IExtensible
	{
		public FlopGoodsItem() {}

		private int _status = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// index is a plain int; its zero default is not sent, so an item at index 0 and an item
		/// with no index decode the same, and code that uses index 0 cannot rely on presence.
		/// </summary>
		private int _index = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		/// <summary>
		/// May be null after decoding when tag 3 is absent.
		/// </summary>
		private ProtoGoodsCommon.GoodsLiteItem _liteItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"liteItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem liteItem
		{
			get { return _liteItem; }
			set { _liteItem = value; }
		}
		/// <summary>
		/// pool is an int; nothing here ties it to index or status.
		/// </summary>
		private int _pool = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pool", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pool
		{
			get { return _pool; }
			set { _pool = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
