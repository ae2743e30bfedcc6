/*
 * Defines a protobuf-net message with a single optional integer, type, under tag 1.
 */
using System;
using ProtoBuf;
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1340_EquipmentMakePhaseReqMessage")]
	public class C1340_EquipmentMakePhaseReqMessage : global::ProtoBuf.IExtensible
	{
		public C1340_EquipmentMakePhaseReqMessage() {}
		
		/// <summary>
		/// Omitted from the output when 0, so an empty payload decodes to type 0.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
