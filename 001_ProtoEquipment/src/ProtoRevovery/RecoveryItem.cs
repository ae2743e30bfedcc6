/*
 * Describes one recovery entry of the kind C0983_RecoveryPanelRespMessage lists: an id and a name,
 * a TokenTypeValueItem with a TokenAndGoodsLiteItem, a second pair of the same types prefixed
 * perfect, and two counters. protobuf-net decodes tags 1 to 8 into the matching properties. The
 * four nested messages stay null when their tags are absent, so each needs a null check before
 * use.
 */
using System;
using System.Collections.Generic;
namespace ProtoRevovery
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecoveryItem")]
	public class RecoveryItem : global::ProtoBuf.IExtensible
	{
		public RecoveryItem() {}

		/// <summary>
		/// recoveryId is tag 1 (key 0x08); an id of 12 encodes as 08 0C, and 0 is not written at
		/// all.
		/// </summary>
		private int _recoveryId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"recoveryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int recoveryId
		{
			get { return _recoveryId; }
			set { _recoveryId = value; }
		}
		private string _recoveryName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"recoveryName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string recoveryName
		{
			get { return _recoveryName; }
			set { _recoveryName = value; }
		}
		/// <summary>
		/// tokens (tag 3) and receiveItems (tag 4) form one pair; perfectTokens (tag 5) and
		/// perfectReceiveItems (tag 6) form the other. The two pairs have identical types, so only
		/// the tag number tells them apart on the wire, and mixing up tags would silently swap
		/// them.
		/// </summary>
		private ProtoCommon.TokenTypeValueItem _tokens;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tokens", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem tokens
		{
			get { return _tokens; }
			set { _tokens = value; }
		}
		private ProtoGoodsCommon.TokenAndGoodsLiteItem _receiveItems;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"receiveItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsLiteItem receiveItems
		{
			get { return _receiveItems; }
			set { _receiveItems = value; }
		}
		private ProtoCommon.TokenTypeValueItem _perfectTokens;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"perfectTokens", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem perfectTokens
		{
			get { return _perfectTokens; }
			set { _perfectTokens = value; }
		}
		private ProtoGoodsCommon.TokenAndGoodsLiteItem _perfectReceiveItems;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"perfectReceiveItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsLiteItem perfectReceiveItems
		{
			get { return _perfectReceiveItems; }
			set { _perfectReceiveItems = value; }
		}
		/// <summary>
		/// recoveryNum is tag 7 and maxNum is tag 8 (keys 0x38 and 0x40). The class stores both as
		/// given, with no check between them, so any pairing of the two values decodes unchanged.
		/// </summary>
		private int _recoveryNum = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"recoveryNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int recoveryNum
		{
			get { return _recoveryNum; }
			set { _recoveryNum = value; }
		}
		private int _maxNum = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}

		/// <summary>
		/// Unknown tags from the peer land here and are written back out when this item is encoded
		/// again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
