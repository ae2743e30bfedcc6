/*
 * Response contract for protobuf-net with an integer success code, an info string, an instance id
 * and a repeated list of EquipmentGodItem entries, tags 1 to 4. Each list entry is written as a
 * nested message under tag 4.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ProtoEquipment
{
	[ProtoContract(Name="C0573_EquipmentGodRespMessage")]
	[Serializable]
	public class C0573_EquipmentGodRespMessage : IExtensible
	{
		/// <summary>
		/// success is an int here, not a bool as in the other responses, so it can carry values
		/// beyond 0 and 1; 0 is the default and is not written.
		/// </summary>
		private int _success;

		private string _info = string.Empty;

		private string _goodsInstanceId = string.Empty;

		private readonly List<EquipmentGodItem> _godItems = new List<EquipmentGodItem>();

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="success", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int success
		{
			get
			{
				return this._success;
			}
			set
			{
				this._success = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="info", DataFormat=DataFormat.Default), DefaultValue("")]
		public string info
		{
			get
			{
				return this._info;
			}
			set
			{
				this._info = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="goodsInstanceId", DataFormat=DataFormat.Default), DefaultValue("")]
		public string goodsInstanceId
		{
			get
			{
				return this._goodsInstanceId;
			}
			set
			{
				this._goodsInstanceId = value;
			}
		}

		[ProtoMember(4, Name="godItems", DataFormat=DataFormat.Default)]
		public List<EquipmentGodItem> godItems
		{
			get
			{
				return this._godItems;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
