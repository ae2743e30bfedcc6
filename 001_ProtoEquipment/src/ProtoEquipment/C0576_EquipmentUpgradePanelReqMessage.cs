/*
 * Defines a protobuf-net message that pairs a string item instance id (tag 1) with an integer
 * container type (tag 2). Both fields are optional, and defaults are not written.
 */
using System;
using ProtoBuf;
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C0576_EquipmentUpgradePanelReqMessage")]
	public class C0576_EquipmentUpgradePanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C0576_EquipmentUpgradePanelReqMessage() {}
		
		/// <summary>
		/// Empty string by default; an empty value is omitted on write and restored as empty on
		/// read.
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
		/// Written as a varint only when it is not 0, so receivers see 0 both for "set to 0" and
		/// for "not sent".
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
