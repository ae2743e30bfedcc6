/*
 * Declares protobuf-net contracts for mail traffic: a paged list request and response, a
 * single-mail detail request and response, and delete and pick requests. The delete and pick
 * requests send one mailIds string and get a list of ids back, and two notification types carry no
 * fields. MailListItem is the row type in C1001_MailListRespMessage.items, and the detail response
 * nests one ProtoGoodsCommon.TokenAndGoodsLiteItem. protobuf-net maps each property to its
 * ProtoMember tag, skips values equal to their declared default, and keeps unrecognized tags in
 * each instance's extension store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
#pragma warning disable 1591
namespace ProtoMail 
{ 
	#region Messages
	[global::System.Serializable, ProtoContract(Name=@"C1001_MailListReqMessage")]
	public class C1001_MailListReqMessage : IExtensible
	{
		public C1001_MailListReqMessage() {}

		/// <summary>
		/// pageIndex and pageSize default to 0 and are not written when 0, so a request with both
		/// at 0 encodes to nothing and the receiver sees two zeros. Nothing here rejects negative
		/// values, which cost ten bytes each under TwosComplement.
		/// </summary>
		private int _pageIndex;
		[ProtoMember(1, IsRequired = false, Name=@"pageIndex", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pageIndex
		{
			get { return _pageIndex; }
			set { _pageIndex = value; }
		}

		private int _pageSize;
		[ProtoMember(2, IsRequired = false, Name=@"pageSize", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pageSize
		{
			get { return _pageSize; }
			set { _pageSize = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, ProtoContract(Name=@"C1001_MailListRespMessage")]
	public class C1001_MailListRespMessage : IExtensible
	{
		public C1001_MailListRespMessage() {}

		private int _pageIndex;
		[ProtoMember(1, IsRequired = false, Name=@"pageIndex", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pageIndex
		{
			get { return _pageIndex; }
			set { _pageIndex = value; }
		}
		
		/// <summary>
		/// Uses tag 3, and no member of this class takes tag 2, so a tag-2 field in incoming data
		/// is kept in extensionObject rather than in a property. The getter-only list is filled in
		/// place while decoding, so producers add MailListItem rows to it and never replace it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMail.MailListItem> _items = new global::System.Collections.Generic.List<ProtoMail.MailListItem>();
		[ProtoMember(3, Name=@"items", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoMail.MailListItem> items
		{
			get { return _items; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, ProtoContract(Name=@"MailListItem")]
	public class MailListItem : IExtensible
	{
		public MailListItem() {}

		private string _mailId = string.Empty;
		[ProtoMember(1, IsRequired = false, Name=@"mailId", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mailId
		{
			get { return _mailId; }
			set { _mailId = value; }
		}

		private string _title = string.Empty;
		[ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}

		private int _appendix;
		[ProtoMember(3, IsRequired = false, Name=@"appendix", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int appendix
		{
			get { return _appendix; }
			set { _appendix = value; }
		}

		/// <summary>
		/// A bool with DataFormat.Default is a one-byte varint. false equals the default and is
		/// omitted, so only true values of read reach the wire.
		/// </summary>
		private bool _read;
		[ProtoMember(4, IsRequired = false, Name=@"read", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool read
		{
			get { return _read; }
			set { _read = value; }
		}

		/// <summary>
		/// sendTime is free text, not a numeric timestamp, so its format is whatever the sender
		/// writes, and an empty value is not transmitted.
		/// </summary>
		private string _sendTime = string.Empty;
		[ProtoMember(5, IsRequired = false, Name=@"sendTime", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sendTime
		{
			get { return _sendTime; }
			set { _sendTime = value; }
		}

		/// <summary>
		/// expiredDay is omitted when 0, so a receiver cannot tell an explicit 0 from an absent
		/// field.
		/// </summary>
		private int _expiredDay;
		[ProtoMember(6, IsRequired = false, Name=@"expiredDay", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int expiredDay
		{
			get { return _expiredDay; }
			set { _expiredDay = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, ProtoContract(Name=@"C1002_MailInfoReqMessage")]
	public class C1002_MailInfoReqMessage : IExtensible
	{
		public C1002_MailInfoReqMessage() {}

		/// <summary>
		/// Uses the same string form as MailListItem.mailId. An empty id and an unset id encode
		/// identically, since both are skipped.
		/// </summary>
		private string _mailId = string.Empty;
		[ProtoMember(1, IsRequired = false, Name=@"mailId", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mailId
		{
			get { return _mailId; }
			set { _mailId = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, ProtoContract(Name=@"C1002_MailInfoRespMessage")]
	public class C1002_MailInfoRespMessage : IExtensible
	{
		public C1002_MailInfoRespMessage() {}

		private string _sendName = string.Empty;
		[ProtoMember(1, IsRequired = false, Name=@"sendName", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sendName
		{
			get { return _sendName; }
			set { _sendName = value; }
		}

		private string _content = string.Empty;
		[ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		private int _payGold;
		[ProtoMember(3, IsRequired = false, Name=@"payGold", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int payGold
		{
			get { return _payGold; }
			set { _payGold = value; }
		}

		/// <summary>
		/// Uses tag 5, and no member of this class takes tag 4, so a tag-4 field in incoming data
		/// lands in the extension store. Despite the plural name, items is a single
		/// TokenAndGoodsLiteItem; a null value is omitted and decodes back as null.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsLiteItem _items;
		[ProtoMember(5, IsRequired = false, Name=@"items", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsLiteItem items
		{
			get { return _items; }
			set { _items = value; }
		}

		private bool _extract;
		[ProtoMember(6, IsRequired = false, Name=@"extract", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool extract
		{
			get { return _extract; }
			set { _extract = value; }
		}

		private string _sendTime = string.Empty;
		[ProtoMember(7, IsRequired = false, Name=@"sendTime", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sendTime
		{
			get { return _sendTime; }
			set { _sendTime = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, ProtoContract(Name=@"C1003_MailDelReqMessage")]
	public class C1003_MailDelReqMessage : IExtensible
	{
		public C1003_MailDelReqMessage() {}

		/// <summary>
		/// The delete request packs its ids into one string field, while C1003_MailDelRespMessage
		/// returns them as a repeated list of strings. This class does no splitting or joining
		/// itself.
		/// </summary>
		private string _mailIds = string.Empty;
		[ProtoMember(1, IsRequired = false, Name=@"mailIds", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mailIds
		{
			get { return _mailIds; }
			set { _mailIds = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, ProtoContract(Name=@"C1003_MailDelRespMessage")]
	public class C1003_MailDelRespMessage : IExtensible
	{
		public C1003_MailDelRespMessage() {}

		
		/// <summary>
		/// Each id is written as a separate tag-1 string entry. The list exists from construction
		/// and has no setter, so a response with no entries decodes to an empty list rather than
		/// null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _mailIds = new global::System.Collections.Generic.List<string>();
		[ProtoMember(1, Name=@"mailIds", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<string> mailIds
		{
			get { return _mailIds; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, ProtoContract(Name=@"C1004_MailPickReqMessage")]
	public class C1004_MailPickReqMessage : IExtensible
	{
		public C1004_MailPickReqMessage() {}

		/// <summary>
		/// Has the same shape and tag as C1003_MailDelReqMessage.mailIds, so bytes of either
		/// request decode cleanly as the other. Only the type the receiver decodes into tells them
		/// apart.
		/// </summary>
		private string _mailIds = string.Empty;
		[ProtoMember(1, IsRequired = false, Name=@"mailIds", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mailIds
		{
			get { return _mailIds; }
			set { _mailIds = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, ProtoContract(Name=@"C1004_MailPickRespMessage")]
	public class C1004_MailPickRespMessage : IExtensible
	{
		public C1004_MailPickRespMessage() {}

		
		private readonly global::System.Collections.Generic.List<string> _mailIds = new global::System.Collections.Generic.List<string>();
		[ProtoMember(1, Name=@"mailIds", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<string> mailIds
		{
			get { return _mailIds; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Declares no ProtoMember fields, so an instance encodes to an empty payload unless it holds
	/// extension data from an earlier decode. C1006_MailAllReadNotifyMessage below works the same
	/// way.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"C1005_MailNewNotifyMessage")]
	public class C1005_MailNewNotifyMessage : IExtensible
	{
		public C1005_MailNewNotifyMessage() {}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, ProtoContract(Name=@"C1006_MailAllReadNotifyMessage")]
	public class C1006_MailAllReadNotifyMessage : IExtensible
	{
		public C1006_MailAllReadNotifyMessage() {}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion
}
#pragma warning restore 1591     
