/*
 * Describes one ranked role as a protobuf-net message. Scalar ids and names travel as numbered
 * fields, and field 6 carries a repeated list of RoleOutwardItem sub-messages from ProtoCommon.
 * Each scalar is omitted when it equals its declared default.
 */
using ProtoCommon;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace ProtoRank
{
	[Serializable, ProtoContract(Name="RankRoleDetailsItem")]
	public class RankRoleDetailsItem : IExtensible
	{
		private int _index;

		/// <summary>
		/// Starts as string.Empty, so a key that never arrives on the wire reads back as empty
		/// rather than null.
		/// </summary>
		private string _key = string.Empty;

		private string _roleName = string.Empty;

		private int _bipResId;

		private int _protoId;

		private readonly List<RoleOutwardItem> _roleOutwardItems = new List<RoleOutwardItem>();

		private int _career;

		private readonly List<string> _data = new List<string>();

		private int _vipType;

		private bool _startFromGameCenter;

		private IExtension extensionObject;

		/// <summary>
		/// Two's complement varint: 0 is omitted, a small index like 5 costs one byte, and a
		/// negative index such as -1 costs ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="index", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int index
		{
			get
			{
				return this._index;
			}
			set
			{
				this._index = value;
			}
		}

		/// <summary>
		/// DefaultValue("") means an empty key is skipped when writing, and a null key is skipped
		/// as well. On the receiving side the property then holds string.Empty from the
		/// initializer.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="key", DataFormat=DataFormat.Default), DefaultValue("")]
		public string key
		{
			get
			{
				return this._key;
			}
			set
			{
				this._key = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="roleName", DataFormat=DataFormat.Default), DefaultValue("")]
		public string roleName
		{
			get
			{
				return this._roleName;
			}
			set
			{
				this._roleName = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name="bipResId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int bipResId
		{
			get
			{
				return this._bipResId;
			}
			set
			{
				this._bipResId = value;
			}
		}

		[ProtoMember(5, IsRequired=false, Name="protoId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int protoId
		{
			get
			{
				return this._protoId;
			}
			set
			{
				this._protoId = value;
			}
		}

		/// <summary>
		/// Not packed: each RoleOutwardItem is written as its own length-prefixed entry with tag 6,
		/// in list order. On reading, entries are appended to this readonly list.
		/// </summary>
		[ProtoMember(6, Name="roleOutwardItems", DataFormat=DataFormat.Default)]
		public List<RoleOutwardItem> roleOutwardItems
		{
			get
			{
				return this._roleOutwardItems;
			}
		}

		[ProtoMember(7, IsRequired=false, Name="career", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int career
		{
			get
			{
				return this._career;
			}
			set
			{
				this._career = value;
			}
		}

		public List<string> data
		{
			get
			{
				return this._data;
			}
		}

		[DefaultValue(0)]
		public int vipType
		{
			get
			{
				return this._vipType;
			}
			set
			{
				this._vipType = value;
			}
		}

		[DefaultValue(false)]
		public bool startFromGameCenter
		{
			get
			{
				return this._startFromGameCenter;
			}
			set
			{
				this._startFromGameCenter = value;
			}
		}

		/// <summary>
		/// Lets protobuf-net keep fields unknown to this class so they survive a read-then-write
		/// round trip. The store is created only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
