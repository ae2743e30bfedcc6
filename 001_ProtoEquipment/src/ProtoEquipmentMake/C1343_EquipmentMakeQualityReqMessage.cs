/*
 * Defines a protobuf-net message carrying three optional integers: formulaId (tag 1), qualityId
 * (tag 2) and entranceId (tag 5). Tags 3 and 4 are not declared here. If a peer sends them, they
 * are kept in the extension store rather than bound to a property.
 */
using System;
using ProtoBuf;
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1343_EquipmentMakeQualityReqMessage")]
	public class C1343_EquipmentMakeQualityReqMessage : global::ProtoBuf.IExtensible
	{
		public C1343_EquipmentMakeQualityReqMessage() {}
		
		/// <summary>
		/// Omitted when 0.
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
		/// Omitted when 0; like formulaId, it is written as a varint.
		/// </summary>
		private int _qualityId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"qualityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int qualityId
		{
			get { return _qualityId; }
			set { _qualityId = value; }
		}
		/// <summary>
		/// Uses tag 5 here, while C1343_EquipmentMakeQualityRespMessage puts its entranceId under
		/// tag 6, so the two classes do not share a wire layout for this field.
		/// </summary>
		private int _entranceId = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"entranceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int entranceId
		{
			get { return _entranceId; }
			set { _entranceId = value; }
		}
		/// <summary>
		/// Receives any undeclared tags, including 3 and 4, so they survive a read-then-write round
		/// trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
