/*
 * Protobuf-net message with three ints: detail (field 1), proceedId (field 2) and condType (field
 * 3). Each is omitted when 0 and reads back as 0 when absent. GradeDataItem carries these in its
 * condItem list.
 */
namespace ProtoGrade
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GradeCondDataItem")]
	public class GradeCondDataItem : global::ProtoBuf.IExtensible
	{
		public GradeCondDataItem() {}

		/// <summary>
		/// detail is a plain varint; 0 is skipped on write.
		/// </summary>
		private int _detail;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int detail
		{
			get { return _detail; }
			set { _detail = value; }
		}

		private int _proceedId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"proceedId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int proceedId
		{
			get { return _proceedId; }
			set { _proceedId = value; }
		}

		/// <summary>
		/// condType is field 3 here but field 1 in GradeCondItem. The two types share the name but
		/// not the position, so their bytes do not interchange.
		/// </summary>
		private int _condType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"condType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condType
		{
			get { return _condType; }
			set { _condType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
