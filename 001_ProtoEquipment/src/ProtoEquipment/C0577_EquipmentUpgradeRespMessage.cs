/*
 * Defines a protobuf-net message that reports on one item instance. It carries the item's string
 * id (tag 1), an integer result code (tag 2) and a text field (tag 3). Every field is optional,
 * and any field equal to its default (empty string or 0) is left off the wire and restored to that
 * default on read.
 */
using System;
using ProtoBuf;
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C0577_EquipmentUpgradeRespMessage")]
	public class C0577_EquipmentUpgradeRespMessage : global::ProtoBuf.IExtensible
	{
		public C0577_EquipmentUpgradeRespMessage() {}
		
		/// <summary>
		/// Empty by default; an empty id is not written.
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
		/// Zero is the default and is not serialized, so an explicit 0 and an absent field read
		/// back the same.
		/// </summary>
		private int _success = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int success
		{
			get { return _success; }
			set { _success = value; }
		}
		/// <summary>
		/// Starts as the empty string, so the property never returns null on a fresh or partly
		/// filled message.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
