/*
 * Carries a formula id and a container type as two optional protobuf fields.
 */
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1347_EquipmentMakeFirstCanDoReqMessage")]
	public class C1347_EquipmentMakeFirstCanDoReqMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net calls this constructor before it fills the fields from the stream.
		/// </summary>
		public C1347_EquipmentMakeFirstCanDoReqMessage() {}

		private int _formulaId;
		/// <summary>
		/// Tag 1 is a varint; an id of zero is the default and is left off the wire, so the
		/// receiver cannot tell it from an unset id.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"formulaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int formulaId
		{
			get { return _formulaId; }
			set { _formulaId = value; }
		}

		private int _containerType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"containerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int containerType
		{
			get { return _containerType; }
			set { _containerType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Keeps any fields with tags other than 1 and 2 so that they can be written back out.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
