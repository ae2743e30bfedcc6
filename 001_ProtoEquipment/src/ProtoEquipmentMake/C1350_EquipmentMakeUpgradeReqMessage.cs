/*
 * Names one goods instance and its container type as two optional protobuf fields.
 */
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1350_EquipmentMakeUpgradeReqMessage")]
	public class C1350_EquipmentMakeUpgradeReqMessage : global::ProtoBuf.IExtensible
	{
		public C1350_EquipmentMakeUpgradeReqMessage() {}

		private int _containerType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"containerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int containerType
		{
			get { return _containerType; }
			set { _containerType = value; }
		}

		private string _goodsInstanceId = string.Empty;
		/// <summary>
		/// The id is a string and not a number; it defaults to empty and is omitted when empty, so
		/// a missing id reads back as an empty string.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string goodsInstanceId
		{
			get { return _goodsInstanceId; }
			set { _goodsInstanceId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Unknown tags are kept here for a later write.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
