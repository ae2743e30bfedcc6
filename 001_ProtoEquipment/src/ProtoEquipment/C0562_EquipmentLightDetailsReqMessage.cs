/*
 * Holds the contracts for asking about light details and answering with the current and next
 * stage, plus a panel notification. The request carries only an int type. The response pairs two
 * EquipmentLightDetailsItem objects, each with an info text, self and goal numbers, a tip and a
 * list of attribute entries. The panel message sends a description and its own attribute list.
 * Each class is a protobuf-net contract and keeps unknown fields in an extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoEquipment
{
	[global::ProtoBuf.ProtoContractAttribute(Name=@"C0562_EquipmentLightDetailsReqMessage")]
	[Serializable]
	public partial class C0562_EquipmentLightDetailsReqMessage : IExtensible
	{
		public C0562_EquipmentLightDetailsReqMessage() {}
		
		private int _type = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Extensible.GetExtensionObject creates this object lazily, only when createIfMissing is
		/// true, and it stores fields that this contract does not declare.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"C0562_EquipmentLightDetailsRespMessage")]
	[Serializable]
	public partial class C0562_EquipmentLightDetailsRespMessage : IExtensible
	{
		public C0562_EquipmentLightDetailsRespMessage() {}
		
		/// <summary>
		/// Unlike the string and int fields, this reference starts as null, and the DefaultValue of
		/// default is also null. A response without field 1 therefore leaves curItem null, and
		/// callers must check it before reading.
		/// </summary>
		private ProtoEquipment.EquipmentLightDetailsItem _curItem = null;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"curItem", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(ProtoEquipment.EquipmentLightDetailsItem))]
		public ProtoEquipment.EquipmentLightDetailsItem curItem
		{
			get { return _curItem; }
			set { _curItem = value; }
		}
		/// <summary>
		/// The same null rule applies as for curItem: a missing field 2 leaves nextItem null.
		/// </summary>
		private ProtoEquipment.EquipmentLightDetailsItem _nextItem = null;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nextItem", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(ProtoEquipment.EquipmentLightDetailsItem))]
		public ProtoEquipment.EquipmentLightDetailsItem nextItem
		{
			get { return _nextItem; }
			set { _nextItem = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
		
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EquipmentLightDetailsItem")]
	[Serializable]
	public partial class EquipmentLightDetailsItem : IExtensible
	{
		public EquipmentLightDetailsItem() {}
		
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// self and goal are sent as plain varints (TwosComplement). Both default to 0 and are left
		/// out of the stream when 0, so a reader cannot tell a sent 0 from an absent field.
		/// </summary>
		private int _self = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"self", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int self
		{
			get { return _self; }
			set { _self = value; }
		}
		private int _goal = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"goal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int goal
		{
			get { return _goal; }
			set { _goal = value; }
		}
		private string _tips = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}
		
		/// <summary>
		/// Entries are added one at a time as repeated field 5 is read. With no setter, the list
		/// can only be cleared or filled, never replaced.
		/// </summary>
		private readonly List<ProtoCommon.AttriTypeValueItem> _items = new List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoCommon.AttriTypeValueItem> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	[global::ProtoBuf.ProtoContract(Name=@"C0563_EquipmentLightPanelNotifyMessage")]
	[Serializable]
	public partial class C0563_EquipmentLightPanelNotifyMessage : IExtensible
	{
		/// <summary>
		/// This contract is independent of the C0562 types beside it. Its items list is field 2,
		/// not 5 as in EquipmentLightDetailsItem, because field numbering is per message.
		/// </summary>
		public C0563_EquipmentLightPanelNotifyMessage() {}
		
		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		
		private readonly List<ProtoCommon.AttriTypeValueItem> _items = new List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoCommon.AttriTypeValueItem> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
