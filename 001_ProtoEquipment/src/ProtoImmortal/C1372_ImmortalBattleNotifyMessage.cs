/*
 * Notification message holding a role id under tag 1 and a repeated list of ImmortalBattleInfoItem
 * entries under tag 2. protobuf-net writes one tag-2 entry per list element.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoImmortal
{
	[ProtoContract(Name="C1372_ImmortalBattleNotifyMessage")]
	[Serializable]
	public class C1372_ImmortalBattleNotifyMessage : IExtensible
	{
		/// <summary>
		/// Get-only and created with the object, so it is never null. Deserializing into an
		/// existing instance appends to it.
		/// </summary>
		private readonly List<ImmortalBattleInfoItem> _battleInfoItems = new List<ImmortalBattleInfoItem>();

		[ProtoMember(2, Name="battleInfoItems", DataFormat=DataFormat.Default)]
		public List<ImmortalBattleInfoItem> battleInfoItems
		{
			get
			{
				return this._battleInfoItems;
			}
		}

		private int _roleId;

		[ProtoMember(1, IsRequired=false, Name="roleId", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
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

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
