/*
 * Response contract for protobuf-net with success, info, instance id, containerType, type,
 * newLuck, a repeated list of GoodsLiteItem entries, newBattleScore, positionType and prec, tags 1
 * to 10. Scalars equal to their defaults are left out, and the list goes out as one entry per item
 * under tag 7. The list member has no setter, so code that fills a reply adds to newConsumes
 * instead of assigning it.
 */
using ProtoBuf;
using ProtoGoodsCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ProtoEquipment
{
	[ProtoContract(Name="C0572_EquipmentLuckExecuteRespMessage")]
	[Serializable]
	public class C0572_EquipmentLuckExecuteRespMessage : IExtensible
	{
		private bool _success;

		private string _info = string.Empty;

		private string _goodsInstanceId = string.Empty;

		private int _containerType;

		private int _type;

		private int _newLuck;

		/// <summary>
		/// Created once with the object and never replaced; merging into an instance that already
		/// holds items appends to them, so a reused reply object has to be cleared first.
		/// </summary>
		private readonly List<GoodsLiteItem> _newConsumes = new List<GoodsLiteItem>();

		private int _newBattleScore;

		private int _positionType;

		private int _prec;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="success", DataFormat=DataFormat.Default), DefaultValue(false)]
		public bool success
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

		[ProtoMember(4, IsRequired=false, Name="containerType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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

		[ProtoMember(5, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}

		[ProtoMember(6, IsRequired=false, Name="newLuck", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int newLuck
		{
			get
			{
				return this._newLuck;
			}
			set
			{
				this._newLuck = value;
			}
		}

		/// <summary>
		/// No IsRequired or DefaultValue here: a repeated field has no default, and an empty list
		/// writes nothing.
		/// </summary>
		[ProtoMember(7, Name="newConsumes", DataFormat=DataFormat.Default)]
		public List<GoodsLiteItem> newConsumes
		{
			get
			{
				return this._newConsumes;
			}
		}

		[ProtoMember(8, IsRequired=false, Name="newBattleScore", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int newBattleScore
		{
			get
			{
				return this._newBattleScore;
			}
			set
			{
				this._newBattleScore = value;
			}
		}

		[ProtoMember(9, IsRequired=false, Name="positionType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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
		/// prec is a plain varint int with default 0, so a zero value never reaches the wire.
		/// </summary>
		[ProtoMember(10, IsRequired=false, Name="prec", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int prec
		{
			get
			{
				return this._prec;
			}
			set
			{
				this._prec = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
