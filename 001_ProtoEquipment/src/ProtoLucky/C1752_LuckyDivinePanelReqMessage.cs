/*
 * Declares protobuf-net wire contracts for two exchanges. C1752 sends an empty panel request and
 * gets back a list of DivineOptionItem entries plus counters, a text and a nested ShapeItem. C1753
 * sends an empty request and gets a status, text and counters. The classes hold no logic:
 * protobuf-net encodes and decodes each property by its ProtoMember tag, and each class keeps an
 * IExtensible store for tags it does not declare.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
#pragma warning disable 1591
namespace ProtoLucky 
{ 
	#region Messages
	/// <summary>
	/// Element type of C1752_LuckyDivinePanelRespMessage.optionList; each element goes on the wire
	/// as its own length-prefixed sub-message.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"DivineOptionItem")]
	public class DivineOptionItem : IExtensible
	{
		public DivineOptionItem() {}
		
		private int _id;
		/// <summary>
		/// TwosComplement writes id as a plain varint, so 5 takes one byte but -1 takes ten. An id
		/// of 0 equals the DefaultValue and is not written; a decoder reads the absent field back
		/// as 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// The string.Empty initializer matches DefaultValue(""), so an empty string is left off
		/// the wire and a decoded message lacking tag 2 equals a freshly built one.
		/// </summary>
		private string _imgId = string.Empty;
		[ProtoMember(2, IsRequired = false, Name=@"imgId", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string imgId
		{
			get { return _imgId; }
			set { _imgId = value; }
		}

		private string _buffName = string.Empty;
		[ProtoMember(3, IsRequired = false, Name=@"buffName", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string buffName
		{
			get { return _buffName; }
			set { _buffName = value; }
		}

		private string _buffExplain = string.Empty;
		[ProtoMember(4, IsRequired = false, Name=@"buffExplain", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string buffExplain
		{
			get { return _buffExplain; }
			set { _buffExplain = value; }
		}

		/// <summary>
		/// Holds decoded fields whose tags this class does not declare.
		/// Extensible.GetExtensionObject creates the store lazily, only when createIfMissing is
		/// true, and re-encoding writes those fields back out.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, ProtoContract(Name=@"C1752_LuckyDivinePanelReqMessage")]
	public class C1752_LuckyDivinePanelReqMessage : IExtensible
	{
		public C1752_LuckyDivinePanelReqMessage() {}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, ProtoContract(Name=@"C1752_LuckyDivinePanelRespMessage")]
	public class C1752_LuckyDivinePanelRespMessage : IExtensible
	{
		public C1752_LuckyDivinePanelRespMessage() {}
		
		/// <summary>
		/// Getter-only, so protobuf-net fills it by adding decoded items to this existing list, and
		/// callers add to optionList rather than assign it. The list is not packed: each item is
		/// written under tag 1 in turn, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoLucky.DivineOptionItem> _optionList = new global::System.Collections.Generic.List<global::ProtoLucky.DivineOptionItem>();
		[ProtoMember(1, Name=@"optionList", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoLucky.DivineOptionItem> optionList
		{
			get { return _optionList; }
		}

		private int _remainTimes;
		[ProtoMember(2, IsRequired = false, Name=@"remainTimes", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainTimes
		{
			get { return _remainTimes; }
			set { _remainTimes = value; }
		}

		private string _desc = string.Empty;
		[ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private int _hitOptionId;
		[ProtoMember(4, IsRequired = false, Name=@"hitOptionId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int hitOptionId
		{
			get { return _hitOptionId; }
			set { _hitOptionId = value; }
		}

		/// <summary>
		/// A null dealerItem matches DefaultValue(null) and is omitted. A response without tag 5
		/// decodes with dealerItem null, so readers must check it before use.
		/// </summary>
		private ProtoCommon.ShapeItem _dealerItem;
		[ProtoMember(5, IsRequired = false, Name=@"dealerItem", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.ShapeItem dealerItem
		{
			get { return _dealerItem; }
			set { _dealerItem = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, ProtoContract(Name=@"C1753_LuckyDivineDoneReqMessage")]
	public class C1753_LuckyDivineDoneReqMessage : IExtensible
	{
		public C1753_LuckyDivineDoneReqMessage() {}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, ProtoContract(Name=@"C1753_LuckyDivineDoneRespMessage")]
	public class C1753_LuckyDivineDoneRespMessage : IExtensible
	{
		public C1753_LuckyDivineDoneRespMessage() {}
		
		private int _status;
		[ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		private string _info = string.Empty;
		[ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// hitOptionId and remainTimes also appear in C1752_LuckyDivinePanelRespMessage, but under
		/// tags 4 and 2 there. Tags are only unique within one message, so the two types cannot be
		/// decoded as each other.
		/// </summary>
		private int _hitOptionId;
		[ProtoMember(3, IsRequired = false, Name=@"hitOptionId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int hitOptionId
		{
			get { return _hitOptionId; }
			set { _hitOptionId = value; }
		}

		private int _remainTimes;
		[ProtoMember(4, IsRequired = false, Name=@"remainTimes", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainTimes
		{
			get { return _remainTimes; }
			set { _remainTimes = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion
}
#pragma warning restore 1591     
