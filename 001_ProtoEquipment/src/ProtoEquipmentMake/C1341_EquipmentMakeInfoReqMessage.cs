/*
 * Defines a protobuf-net message with two optional integers, type (tag 1) and phase (tag 2).
 * Either one is left out when it equals 0.
 */
using System;
using ProtoBuf;
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1341_EquipmentMakeInfoReqMessage")]
	public class C1341_EquipmentMakeInfoReqMessage : global::ProtoBuf.IExtensible
	{
		public C1341_EquipmentMakeInfoReqMessage() {}
		
		/// <summary>
		/// Varint-encoded; not written when 0.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// A single integer here, unlike the repeated phase list in
		/// C1340_EquipmentMakePhaseRespMessage; 0 reads back the same whether it was sent or not.
		/// </summary>
		private int _phase = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"phase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int phase
		{
			get { return _phase; }
			set { _phase = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
