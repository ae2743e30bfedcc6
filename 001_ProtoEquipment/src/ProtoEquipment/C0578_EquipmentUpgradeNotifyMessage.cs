/*
 * Defines a protobuf-net message holding a repeated list of EquipmentUpgradeItem entries (tag 1)
 * plus one integer container type (tag 2) that applies to the whole message. Each list entry is
 * written as its own embedded message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C0578_EquipmentUpgradeNotifyMessage")]
	public class C0578_EquipmentUpgradeNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0578_EquipmentUpgradeNotifyMessage() {}
		
		/// <summary>
		/// The list is readonly and created up front, so it is never null. On read, entries are
		/// appended to this instance in wire order, and an empty list produces no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<EquipmentUpgradeItem> _upgradeItems = new global::System.Collections.Generic.List<EquipmentUpgradeItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"upgradeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<EquipmentUpgradeItem> upgradeItems
		{
			// Has no setter; fill the message by adding to this list.
			get { return _upgradeItems; }
		}
  
		/// <summary>
		/// Omitted on write when 0.
		/// </summary>
		private int _containerType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"containerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int containerType
		{
			get { return _containerType; }
			set { _containerType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
