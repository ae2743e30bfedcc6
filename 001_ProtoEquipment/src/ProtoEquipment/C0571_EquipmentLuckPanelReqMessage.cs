/*
 * Request contract for protobuf-net with the same three fields and tags as the star panel request:
 * instance id as tag 1, containerType as tag 2 and positionType as tag 3.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace ProtoEquipment
{
	[ProtoContract(Name="C0571_EquipmentLuckPanelReqMessage")]
	[Serializable]
	public class C0571_EquipmentLuckPanelReqMessage : IExtensible
	{
		private string _goodsInstanceId = string.Empty;

		private int _containerType;

		/// <summary>
		/// Left at 0 this is not serialized, so the receiver sees 0 whether or not the sender set
		/// it.
		/// </summary>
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
