/*
 * Carries partnerId, an info string and two nested items from other contract namespaces as
 * protobuf-net fields 1 to 4. It has no result code of its own.
 */
using System;
using System.Collections.Generic;
namespace ProtoPartner
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0745_PartnerRebirthRespMessage")]
	public class C0745_PartnerRebirthRespMessage : global::ProtoBuf.IExtensible
	{
		public C0745_PartnerRebirthRespMessage() {}

		private int _partnerId = default(int);
		/// <summary>
		/// partnerId sits at tag 1 here, ahead of info, unlike the upgrade reply where it is tag 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"partnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int partnerId
		{
			get { return _partnerId; }
			set { _partnerId = value; }
		}
		private string _info = "";
		/// <summary>
		/// An empty info is not written and reads back as the empty initial value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private ProtoGoodsCommon.TokenAndGoodsItem _restoreTokenAndGoodsItem;
		/// <summary>
		/// This is a tag-3 nested message of the ProtoGoodsCommon item type. It is null by default,
		/// so it reads back as null when the sender leaves it out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"restoreTokenAndGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem restoreTokenAndGoodsItem
		{
			get { return _restoreTokenAndGoodsItem; }
			set { _restoreTokenAndGoodsItem = value; }
		}
		private ProtoCommon.TokenTypeValueItem _tokenItem;
		/// <summary>
		/// This is a tag-4 nested message from ProtoCommon, and it follows the same
		/// null-when-absent rule.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tokenItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem tokenItem
		{
			get { return _tokenItem; }
			set { _tokenItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
