/*
 * Carries the same four optional protobuf fields, with the same tags and types, as the second make
 * request: formula id, quality id, container type and strengthenMake flag. Each field that equals
 * its default is skipped on write.
 */
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1348_EquipmentMakeSencondCanDoReqMessage")]
	public class C1348_EquipmentMakeSencondCanDoReqMessage : global::ProtoBuf.IExtensible
	{
		public C1348_EquipmentMakeSencondCanDoReqMessage() {}

		private int _formulaId;
		/// <summary>
		/// The formula id and the quality id are separate varints, and neither is checked against
		/// the other here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"formulaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int formulaId
		{
			get { return _formulaId; }
			set { _formulaId = value; }
		}

		private int _qualityId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"qualityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int qualityId
		{
			get { return _qualityId; }
			set { _qualityId = value; }
		}

		private int _containerType;
		/// <summary>
		/// Container type is tag 3, so the two classes stay in step only while both keep the same
		/// tag order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"containerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int containerType
		{
			get { return _containerType; }
			set { _containerType = value; }
		}

		private bool _strengthenMake;
		/// <summary>
		/// A false value is not encoded, so only true reaches the receiver.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strengthenMake", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool strengthenMake
		{
			get { return _strengthenMake; }
			set { _strengthenMake = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The extension object appears only when the serializer requests it with createIfMissing
		/// true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
