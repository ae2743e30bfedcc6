/*
 * Protobuf-net request contract with a childId string on tag 1 and a conditionId int on tag 2.
 * Each is dropped from the output while at its default.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1922_ChildEquipmentDoffReqMessage")]
	public class C1922_ChildEquipmentDoffReqMessage : global::ProtoBuf.IExtensible
	{
		public C1922_ChildEquipmentDoffReqMessage() {}

		private string _childId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"childId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string childId
		{
			get { return _childId; }
			set { _childId = value; }
		}

		/// <summary>
		/// Plain varint: a conditionId of 0 equals the default and is not sent, 200 takes two
		/// bytes, and any negative value takes ten.
		/// </summary>
		private int _conditionId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"conditionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int conditionId
		{
			get { return _conditionId; }
			set { _conditionId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
