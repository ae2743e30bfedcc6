/*
 * Request contract for protobuf-net carrying an instance id, two integer fields and the noLost
 * flag under tags 1 to 4. Every member is optional with a default, so a request with noLost false
 * sends only those other fields that hold non-default values.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace ProtoEquipment
{
	[ProtoContract(Name="C0570_EquipmentStarExecuteReqMessage")]
	[Serializable]
	public class C0570_EquipmentStarExecuteReqMessage : IExtensible
	{
		private string _goodsInstanceId = string.Empty;

		private int _containerType;

		private bool _noLost;

		private int _positionType;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="goodsInstanceId", DataFormat=DataFormat.Default), DefaultValue("")]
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

		[ProtoMember(2, IsRequired=false, Name="containerType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int containerType
		{
			get
			{
				return this._containerType;
			}
			set
			{
				this._containerType = value;
			}
		}

		/// <summary>
		/// false is the declared default, so false is omitted and a reader cannot tell an explicit
		/// false from an absent field.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="noLost", DataFormat=DataFormat.Default), DefaultValue(false)]
		public bool noLost
		{
			get
			{
				return this._noLost;
			}
			set
			{
				this._noLost = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name="positionType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int positionType
		{
			get
			{
				return this._positionType;
			}
			set
			{
				this._positionType = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
