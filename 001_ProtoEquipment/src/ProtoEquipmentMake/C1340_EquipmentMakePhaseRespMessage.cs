/*
 * Defines a protobuf-net message with four fields: a repeated list of integers (tag 1) and the
 * integers type (tag 2), curPhase (tag 3) and openLevel (tag 4). The scalars are optional and are
 * dropped when 0. The list is always present in memory but may be empty.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1340_EquipmentMakePhaseRespMessage")]
	public class C1340_EquipmentMakePhaseRespMessage : global::ProtoBuf.IExtensible
	{
		public C1340_EquipmentMakePhaseRespMessage() {}
		
		/// <summary>
		/// Readonly and never null. The member is not marked packed, so each element is written as
		/// its own tag-1 varint, and on read the values are appended in wire order. An empty list
		/// writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _phase = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"phase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<int> phase
		{
			// Has no setter; add to or clear this list in place.
			get { return _phase; }
		}
  
		/// <summary>
		/// Not written when 0.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// A value of 0 is not sent, so 0 and "absent" read back the same; this field is
		/// independent of the phase list.
		/// </summary>
		private int _curPhase = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curPhase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curPhase
		{
			get { return _curPhase; }
			set { _curPhase = value; }
		}
		/// <summary>
		/// Varint-encoded and omitted when 0.
		/// </summary>
		private int _openLevel = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"openLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int openLevel
		{
			get { return _openLevel; }
			set { _openLevel = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
