/*
 * Appearance data for a sprite: three varint ids at fields 1 to 3 and a repeated RoleOutwardItem
 * list from ProtoCommon at field 4. RankRoleDetailsItem uses the same RoleOutwardItem type.
 */
using ProtoCommon;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace ProtoRealTimeSports
{
	[Serializable, ProtoContract(Name="SportsSpriteOutwardItem")]
	public class SportsSpriteOutwardItem : IExtensible
	{
		private int _hearId;

		private int _spirtProtoId;

		private int _bipResId;

		private IExtension extensionObject;

		private readonly List<RoleOutwardItem> _outwardList = new List<RoleOutwardItem>();

		[ProtoMember(1, IsRequired=false, Name="hearId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int hearId
		{
			get
			{
				return this._hearId;
			}
			set
			{
				this._hearId = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="spirtProtoId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int spirtProtoId
		{
			get
			{
				return this._spirtProtoId;
			}
			set
			{
				this._spirtProtoId = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="bipResId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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

		/// <summary>
		/// Readonly and created with the object, so an instance never has a null outwardList. An
		/// empty list writes nothing and reads back empty.
		/// </summary>
		[ProtoMember(4, Name="outwardList", DataFormat=DataFormat.Default)]
		public List<RoleOutwardItem> outwardList
		{
			get
			{
				return this._outwardList;
			}
		}

		/// <summary>
		/// Holds fields unknown to this class so they are written again on re-serialization.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
