/*
 * One target entry in a sports match, listed in C0682_SportsTargetDataNotifyMessage. Besides
 * integers and a name, it nests an optional SportsSpriteOutwardItem. Every member is omitted when
 * it equals its default, so receivers see 0, empty or null for anything not sent.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace ProtoRealTimeSports
{
	/// <summary>
	/// Each member is bound to wire fields 1 to 11 in the order they are declared. The peer's
	/// schema must keep the same numbers and integer types.
	/// </summary>
	[Serializable, ProtoContract(Name="SportsTargetItem")]
	public class SportsTargetItem : IExtensible
	{
		private int _roleId;

		/// <summary>
		/// Starts empty, so an omitted targetName never reads as null.
		/// </summary>
		private string _targetName = string.Empty;

		private int _targetLevel;

		private int _battleScore;

		private int _flag;

		private int _num;

		private int _integral;

		private float _winRate;

		/// <summary>
		/// Stays null until it is set or until field 9 arrives, because this is the one reference
		/// member with no initializer.
		/// </summary>
		private SportsSpriteOutwardItem _spriteOutward;

		private int _roleType;

		private int _maxHp;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="roleId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int roleId
		{
			get
			{
				return this._roleId;
			}
			set
			{
				this._roleId = value;
			}
		}

		/// <summary>
		/// An empty or null name is skipped on write and reads back as string.Empty.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="targetName", DataFormat=DataFormat.Default), DefaultValue("")]
		public string targetName
		{
			get
			{
				return this._targetName;
			}
			set
			{
				this._targetName = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="targetLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int targetLevel
		{
			get
			{
				return this._targetLevel;
			}
			set
			{
				this._targetLevel = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name="battleScore", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int battleScore
		{
			get
			{
				return this._battleScore;
			}
			set
			{
				this._battleScore = value;
			}
		}

		[ProtoMember(5, IsRequired=false, Name="flag", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				this._flag = value;
			}
		}

		[ProtoMember(6, IsRequired=false, Name="num", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int num
		{
			get
			{
				return this._num;
			}
			set
			{
				this._num = value;
			}
		}

		[ProtoMember(7, IsRequired=false, Name="integral", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int integral
		{
			get
			{
				return this._integral;
			}
			set
			{
				this._integral = value;
			}
		}

		/// <summary>
		/// FixedSize writes the float as four little-endian bytes after tag 0x45, so a win rate of
		/// 0.5 costs five bytes, and 0 is omitted.
		/// </summary>
		[ProtoMember(8, IsRequired=false, Name="winRate", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
		public float winRate
		{
			get
			{
				return this._winRate;
			}
			set
			{
				this._winRate = value;
			}
		}

		/// <summary>
		/// Nested message with DefaultValue(null): a null sprite writes nothing and reads back
		/// null, so check it before touching its outwardList.
		/// </summary>
		[ProtoMember(9, IsRequired=false, Name="spriteOutward", DataFormat=DataFormat.Default), DefaultValue(null)]
		public SportsSpriteOutwardItem spriteOutward
		{
			get
			{
				return this._spriteOutward;
			}
			set
			{
				this._spriteOutward = value;
			}
		}

		[ProtoMember(10, IsRequired=false, Name="roleType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int roleType
		{
			get
			{
				return this._roleType;
			}
			set
			{
				this._roleType = value;
			}
		}

		/// <summary>
		/// Field 11 is the highest number in use here. Any new member needs a number not already
		/// taken by fields 1 to 11 to stay compatible with existing peers.
		/// </summary>
		[ProtoMember(11, IsRequired=false, Name="maxHp", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int maxHp
		{
			get
			{
				return this._maxHp;
			}
			set
			{
				this._maxHp = value;
			}
		}

		/// <summary>
		/// Exposed only through the explicit IExtensible interface, so code reaches the extension
		/// store through IExtensible or the Extensible helpers rather than as a public member.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
