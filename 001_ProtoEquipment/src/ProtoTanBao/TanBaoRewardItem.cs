/*
 * Describes one reward entry: two nested messages (goods from ProtoGoodsCommon, token from
 * ProtoCommon), a rare flag and a shop id. protobuf-net writes each nested object as a
 * length-prefixed sub-message and skips it when it is null. An entry can therefore carry goods, a
 * token, both or neither.
 */
using System;
using System.Collections.Generic;
namespace ProtoTanBao
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TanBaoRewardItem")]
	public class TanBaoRewardItem : global::ProtoBuf.IExtensible
	{
		public TanBaoRewardItem() {}

		/// <summary>
		/// Has no initializer, so reading a message without tag 1 leaves goods null. Callers must
		/// test for null before using it.
		/// </summary>
		private ProtoGoodsCommon.GoodsBaseNumItem _goods;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsBaseNumItem goods
		{
			get { return _goods; }
			set { _goods = value; }
		}
		/// <summary>
		/// Like goods, this stays null when tag 2 is absent, and a null token is simply not
		/// written.
		/// </summary>
		private ProtoCommon.TokenTypeValueItem _token;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem token
		{
			get { return _token; }
			set { _token = value; }
		}
		private bool _rare = default(bool);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rare", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool rare
		{
			get { return _rare; }
			set { _rare = value; }
		}
		/// <summary>
		/// 0 is the default and is omitted, so a reader cannot tell a shopId of 0 from one that was
		/// never sent.
		/// </summary>
		private int _shopId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
