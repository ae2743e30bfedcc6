/*
 * Response to the washing request, holding result, info and instanceId, a repeated list of
 * ImmortalQualifiedItem entries under tag 4, and three integers: specialType, mana and
 * battleScore. Every scalar field is optional and is skipped when it is zero or empty. The list is
 * written as one tag-4 entry per element.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoImmortal
{
	[ProtoContract(Name="C1369_ImmortalWashingRespMessage")]
	[Serializable]
	public class C1369_ImmortalWashingRespMessage : IExtensible
	{
		private int _result;

		[ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int result
		{
			get
			{
				return this._result;
			}
			set
			{
				this._result = value;
			}
		}

		private string _info = string.Empty;

		[ProtoMember(2, IsRequired=false, Name="info", DataFormat=DataFormat.Default)]
		[DefaultValue("")]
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

		private string _instanceId = string.Empty;

		[ProtoMember(3, IsRequired=false, Name="instanceId", DataFormat=DataFormat.Default)]
		[DefaultValue("")]
		public string instanceId
		{
			get
			{
				return this._instanceId;
			}
			set
			{
				this._instanceId = value;
			}
		}

		/// <summary>
		/// The list is readonly and has no setter. protobuf-net fills it by adding to this same
		/// instance when reading, so reading into an object that already has entries appends to
		/// them rather than replacing them. An empty list writes nothing.
		/// </summary>
		private readonly List<ImmortalQualifiedItem> _newQualifiedItem = new List<ImmortalQualifiedItem>();

		[ProtoMember(4, Name="newQualifiedItem", DataFormat=DataFormat.Default)]
		public List<ImmortalQualifiedItem> newQualifiedItem
		{
			get
			{
				return this._newQualifiedItem;
			}
		}

		private int _specialType;

		[ProtoMember(5, IsRequired=false, Name="specialType", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int specialType
		{
			get
			{
				return this._specialType;
			}
			set
			{
				this._specialType = value;
			}
		}

		private int _mana;

		[ProtoMember(6, IsRequired=false, Name="mana", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int mana
		{
			get
			{
				return this._mana;
			}
			set
			{
				this._mana = value;
			}
		}

		/// <summary>
		/// Sent as a signed 32-bit varint. Zero is the default and is omitted, so a score of 0
		/// cannot be told apart from an absent one.
		/// </summary>
		private int _battleScore;

		[ProtoMember(7, IsRequired=false, Name="battleScore", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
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

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
