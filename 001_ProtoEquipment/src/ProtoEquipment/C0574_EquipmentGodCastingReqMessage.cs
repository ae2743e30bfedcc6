/*
 * Request contract for protobuf-net carrying two instance ids: goodsInstanceId as tag 1 and
 * castingGoodsInstanceId as tag 2. Both are optional strings defaulting to empty, so an id left
 * empty is omitted from the message.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace ProtoEquipment
{
	[ProtoContract(Name="C0574_EquipmentGodCastingReqMessage")]
	[Serializable]
	public class C0574_EquipmentGodCastingReqMessage : IExtensible
	{
		private string _goodsInstanceId = string.Empty;

		/// <summary>
		/// The class does not check that the two ids differ or that either is non-empty.
		/// </summary>
		private string _castingGoodsInstanceId = string.Empty;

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

		[ProtoMember(2, IsRequired=false, Name="castingGoodsInstanceId", DataFormat=DataFormat.Default), DefaultValue("")]
		public string castingGoodsInstanceId
		{
			get
			{
				return this._castingGoodsInstanceId;
			}
			set
			{
				this._castingGoodsInstanceId = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
