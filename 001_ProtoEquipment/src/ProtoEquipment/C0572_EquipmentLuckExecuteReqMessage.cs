/*
 * Request contract for protobuf-net naming an item by instance id with containerType and
 * positionType, tags 1 to 3, all optional with defaults of empty or zero.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace ProtoEquipment
{
	[ProtoContract(Name="C0572_EquipmentLuckExecuteReqMessage")]
	[Serializable]
	public class C0572_EquipmentLuckExecuteReqMessage : IExtensible
	{
		/// <summary>
		/// If this stays empty no tag 1 is written, and the receiver reads an empty id.
		/// </summary>
		private string _goodsInstanceId = string.Empty;

		private int _containerType;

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

		[ProtoMember(3, IsRequired=false, Name="positionType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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

		/// <summary>
		/// Explicit interface implementation: the extension store is reachable only through
		/// IExtensible, not as a public member.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
