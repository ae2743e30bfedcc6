/*
 * Replies with an info string, an int curTimes and a ProtoGoodsCommon GoodsLiteItem costGoods,
 * numbered 1 to 3. Here info is field 1, unlike the select and prepare replies, which start with
 * result.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2875_XunBaoDoneRespMessage")]
	public class C2875_XunBaoDoneRespMessage : global::ProtoBuf.IExtensible
	{
		public C2875_XunBaoDoneRespMessage() {}

		private string _info = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// A curTimes of 0 is not sent, so the reader cannot tell an explicit 0 from an absent
		/// value.
		/// </summary>
		private int _curTimes = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curTimes
		{
			get { return _curTimes; }
			set { _curTimes = value; }
		}
		/// <summary>
		/// A nested message with no initializer, so it stays null unless the sender set it. Readers
		/// need a null check before using it.
		/// </summary>
		private ProtoGoodsCommon.GoodsLiteItem _costGoods;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"costGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem costGoods
		{
			get { return _costGoods; }
			set { _costGoods = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
