/*
 * Defines a protobuf-net message pairing an integer qualityId (tag 1) with a text name (tag 2). It
 * serves as the entry type of the qualityItems list in C1342_EquipmentMakeSecondRespMessage.
 */
using System;
using ProtoBuf;
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QualityItem")]
	public class QualityItem : global::ProtoBuf.IExtensible
	{
		public QualityItem() {}
		
		/// <summary>
		/// Not written when 0, so an entry whose id is 0 carries only its name on the wire.
		/// </summary>
		private int _qualityId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"qualityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int qualityId
		{
			get { return _qualityId; }
			set { _qualityId = value; }
		}
		/// <summary>
		/// Defaults to the empty string, not null, and is omitted when empty.
		/// </summary>
		private string _qualityName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"qualityName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string qualityName
		{
			get { return _qualityName; }
			set { _qualityName = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
