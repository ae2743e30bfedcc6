/*
 * Defines a protobuf-net message that lists QualityItem entries (tag 1) together with one integer
 * formulaId (tag 2). Each list entry is a nested message carrying a quality id and name.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1342_EquipmentMakeSecondRespMessage")]
	public class C1342_EquipmentMakeSecondRespMessage : global::ProtoBuf.IExtensible
	{
		public C1342_EquipmentMakeSecondRespMessage() {}
		
		/// <summary>
		/// The list is readonly and created with the object, so it is never null. Deserialization
		/// appends to it in wire order, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<QualityItem> _qualityItems = new global::System.Collections.Generic.List<QualityItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"qualityItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<QualityItem> qualityItems
		{
			// Has no setter; populate it by adding entries.
			get { return _qualityItems; }
		}
  
		/// <summary>
		/// Not written when 0.
		/// </summary>
		private int _formulaId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"formulaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int formulaId
		{
			get { return _formulaId; }
			set { _formulaId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
