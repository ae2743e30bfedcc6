/*
 * Data item with five optional fields: integer id, level and specialType under tags 1 to 3, and
 * name and instanceId strings under tags 4 and 5. Each field is skipped on write when it equals
 * its default of zero or empty. When its tag is missing on read, it is left at that default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoImmortal
{
	[ProtoContract(Name="ImmortalDataItem")]
	[Serializable]
	public class ImmortalDataItem : IExtensible
	{
		private int _id;

		[ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		/// <summary>
		/// TwosComplement encodes the level as a standard varint, so values below 128 take one byte
		/// and negative values take ten.
		/// </summary>
		private int _level;

		[ProtoMember(2, IsRequired=false, Name="level", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int level
		{
			get
			{
				return this._level;
			}
			set
			{
				this._level = value;
			}
		}

		private int _specialType;

		[ProtoMember(3, IsRequired=false, Name="specialType", DataFormat=DataFormat.TwosComplement)]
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

		private string _name = string.Empty;

		[ProtoMember(4, IsRequired=false, Name="name", DataFormat=DataFormat.Default)]
		[DefaultValue("")]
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

		private string _instanceId = string.Empty;

		[ProtoMember(5, IsRequired=false, Name="instanceId", DataFormat=DataFormat.Default)]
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

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
