/*
 * Defines a protobuf-net message that names one item instance by its string id (tag 1) and picks
 * an integer index (tag 2). Both fields are optional, and defaults are not written.
 */
using System;
using ProtoBuf;
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C0575_EquipmentGodRemoveReqMessage")]
	public class C0575_EquipmentGodRemoveReqMessage : global::ProtoBuf.IExtensible
	{
		public C0575_EquipmentGodRemoveReqMessage() {}
		
		/// <summary>
		/// Initialised to the empty string, so an id that is never set is skipped on write and
		/// reads back as empty rather than null.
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
		/// Uses plain varint encoding, so a negative index takes ten bytes on the wire, and 0 is
		/// not sent at all.
		/// </summary>
		private int _castingIndexId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"castingIndexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int castingIndexId
		{
			get { return _castingIndexId; }
			set { _castingIndexId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
