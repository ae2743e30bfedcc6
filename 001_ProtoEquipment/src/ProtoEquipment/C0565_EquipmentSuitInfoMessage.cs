/*
 * Carries the suit information exchange: a request with a suit id and target role id, a response
 * with the suit's name, a list of int conditions and a list of per-piece entries, and the entry
 * type itself. The response returns suitId at field 1 like the request, but targetRoleId at field
 * 5 instead of 2, since each message numbers its own fields. Each entry holds a count, two
 * descriptions, a star-panel text and flags for star display and activity. All three are
 * protobuf-net contracts that keep unknown fields in an extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoEquipment
{
	[global::ProtoBuf.ProtoContract(Name=@"C0565_EquipmentSuitInfoReqMessage")]
	[Serializable]
	public partial class C0565_EquipmentSuitInfoReqMessage : IExtensible
	{
		public C0565_EquipmentSuitInfoReqMessage() {}
		
		private int _suitId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"suitId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int suitId
		{
			get { return _suitId; }
			set { _suitId = value; }
		}
		/// <summary>
		/// This is field 2 in the request. Changing it to match the response's 5 would make
		/// existing peers read it as an unknown field.
		/// </summary>
		private int _targetRoleId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"targetRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int targetRoleId
		{
			get { return _targetRoleId; }
			set { _targetRoleId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"C0565_EquipmentSuitInfoRespMessage")]
	[Serializable]
	public partial class C0565_EquipmentSuitInfoRespMessage : IExtensible
	{
		public C0565_EquipmentSuitInfoRespMessage() {}
		
		private int _suitId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"suitId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int suitId
		{
			get { return _suitId; }
			set { _suitId = value; }
		}
		private string _suitName = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"suitName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string suitName
		{
			get { return _suitName; }
			set { _suitName = value; }
		}
		
		/// <summary>
		/// Repeated ints are written as varints without packing, since IsPacked is not set. Each
		/// element carries its own tag, so three conditions such as 1, 2 and 3 take six bytes.
		/// </summary>
		private readonly List<int> _conditions = new List<int>();
		[global::ProtoBuf.ProtoMember(3, Name=@"conditions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> conditions
		{
			get { return _conditions; }
		}
			
		
		/// <summary>
		/// Each EquipmentSuitInfoItem arrives as its own length-prefixed field 4 entry and is added
		/// to this list in stream order.
		/// </summary>
		private readonly List<ProtoEquipment.EquipmentSuitInfoItem> _items = new List<ProtoEquipment.EquipmentSuitInfoItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoEquipment.EquipmentSuitInfoItem> items
		{
			get { return _items; }
		}
		/// <summary>
		/// This is field 5 here, while the request uses 2 for the same value; both numbers must
		/// stay as they are.
		/// </summary>
		private int _targetRoleId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"targetRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int targetRoleId
		{
			get { return _targetRoleId; }
			set { _targetRoleId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
		
	[global::ProtoBuf.ProtoContract(Name=@"EquipmentSuitInfoItem")]
	[Serializable]
	public partial class EquipmentSuitInfoItem : IExtensible
	{
		/// <summary>
		/// Has no id of its own; an entry is known only by its place in the response's items list.
		/// </summary>
		public EquipmentSuitInfoItem() {}
		
		/// <summary>
		/// num is a plain varint that defaults to 0 and is omitted when 0.
		/// </summary>
		private int _num = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		/// <summary>
		/// showInStar and active are independent bools, and each is written only when true.
		/// </summary>
		private bool _showInStar = default(bool);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"showInStar", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
		public bool showInStar
		{
			get { return _showInStar; }
			set { _showInStar = value; }
		}
		private string _desc2 = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"desc2", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string desc2
		{
			get { return _desc2; }
			set { _desc2 = value; }
		}
		private bool _active = default(bool);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"active", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
		public bool active
		{
			get { return _active; }
			set { _active = value; }
		}
		/// <summary>
		/// Field 6; like every string here, it starts empty rather than null.
		/// </summary>
		private string _starPanelDesc = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"starPanelDesc", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string starPanelDesc
		{
			get { return _starPanelDesc; }
			set { _starPanelDesc = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
