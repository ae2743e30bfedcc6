/*
 * Defines a protobuf-net message pairing an integer formulaId (tag 1) with an integer
 * containerType (tag 2). Both are optional and omitted when 0.
 */
using System;
using ProtoBuf;
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1344_EquipmentMakeFirstDoReqMessage")]
	public class C1344_EquipmentMakeFirstDoReqMessage : global::ProtoBuf.IExtensible
	{
		public C1344_EquipmentMakeFirstDoReqMessage() {}
		
		/// <summary>
		/// Varint-encoded; a value of 0 is not sent and reads back as 0.
		/// </summary>
		private int _formulaId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"formulaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int formulaId
		{
			get { return _formulaId; }
			set { _formulaId = value; }
		}
		/// <summary>
		/// Omitted when 0, so receivers cannot tell "not set" from container type 0.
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
