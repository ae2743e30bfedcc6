/*
 * Defines a protobuf-net message that carries a string item instance id (tag 1) and an integer
 * container type (tag 2). Both are optional, and values equal to their defaults are omitted when
 * serialized.
 */
using System;
using ProtoBuf;
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C0577_EquipmentUpgradeReqMessage")]
	public class C0577_EquipmentUpgradeReqMessage : global::ProtoBuf.IExtensible
	{
		public C0577_EquipmentUpgradeReqMessage() {}
		
		/// <summary>
		/// Defaults to the empty string instead of null, so an unset id is neither sent nor read
		/// back as null.
		/// </summary>
		private string _goodsInstanceId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string goodsInstanceId
		{
			get { return _goodsInstanceId; }
			set { _goodsInstanceId = value; }
		}
		/// <summary>
		/// Varint-encoded; 0 is dropped on write, and negative values take ten bytes.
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
