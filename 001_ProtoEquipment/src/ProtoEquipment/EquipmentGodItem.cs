/*
 * Nested protobuf-net message used as a list entry in the god response, holding a name, quality
 * and iconId, a repeated list of AttriTypeValueItem attributes, quality2, the notUsed flag and two
 * instance ids, tags 1 to 8. It carries data only; its optional members are left out when equal to
 * their defaults, and the attribute list is filled by appending.
 */
using ProtoBuf;
using ProtoCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ProtoEquipment
{
	[ProtoContract(Name="EquipmentGodItem")]
	[Serializable]
	public class EquipmentGodItem : IExtensible
	{
		private string _name = string.Empty;

		private int _quality;

		private int _iconId;

		/// <summary>
		/// AttriTypeValueItem comes from ProtoCommon; each entry is written as its own nested
		/// message under tag 4, and the list keeps the order in which entries arrive.
		/// </summary>
		private readonly List<AttriTypeValueItem> _attrItems = new List<AttriTypeValueItem>();

		private int _quality2;

		/// <summary>
		/// notUsed defaults to false, so only a true value is written.
		/// </summary>
		private bool _notUsed;

		/// <summary>
		/// targetGoodsInstanceId and readyGoodsInstanceId are independent strings; nothing here
		/// ties either to the goodsInstanceId of the enclosing response.
		/// </summary>
		private string _targetGoodsInstanceId = string.Empty;

		private string _readyGoodsInstanceId = string.Empty;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="quality", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int quality
		{
			get
			{
				return this._quality;
			}
			set
			{
				this._quality = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="iconId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int iconId
		{
			get
			{
				return this._iconId;
			}
			set
			{
				this._iconId = value;
			}
		}

		[ProtoMember(4, Name="attrItems", DataFormat=DataFormat.Default)]
		public List<AttriTypeValueItem> attrItems
		{
			get
			{
				return this._attrItems;
			}
		}

		[ProtoMember(5, IsRequired=false, Name="quality2", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int quality2
		{
			get
			{
				return this._quality2;
			}
			set
			{
				this._quality2 = value;
			}
		}

		[ProtoMember(6, IsRequired=false, Name="notUsed", DataFormat=DataFormat.Default), DefaultValue(false)]
		public bool notUsed
		{
			get
			{
				return this._notUsed;
			}
			set
			{
				this._notUsed = value;
			}
		}

		[ProtoMember(7, IsRequired=false, Name="targetGoodsInstanceId", DataFormat=DataFormat.Default), DefaultValue("")]
		public string targetGoodsInstanceId
		{
			get
			{
				return this._targetGoodsInstanceId;
			}
			set
			{
				this._targetGoodsInstanceId = value;
			}
		}

		[ProtoMember(8, IsRequired=false, Name="readyGoodsInstanceId", DataFormat=DataFormat.Default), DefaultValue("")]
		public string readyGoodsInstanceId
		{
			get
			{
				return this._readyGoodsInstanceId;
			}
			set
			{
				this._readyGoodsInstanceId = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
