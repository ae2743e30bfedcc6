/*
 * Notification message for protobuf-net carrying a gradeId int in field 1 and a list of
 * GradeDataItem messages in field 2. The list is filled in place on decode and never null. Unknown
 * fields are kept in extensionObject.
 */
namespace ProtoGrade
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0770_GradeDataNotifyMessage")]
	public class C0770_GradeDataNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0770_GradeDataNotifyMessage() {}

		/// <summary>
		/// A gradeId of 0 is not written, and reads back as 0 when absent.
		/// </summary>
		private int _gradeId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gradeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gradeId
		{
			get { return _gradeId; }
			set { _gradeId = value; }
		}

		/// <summary>
		/// Each GradeDataItem is written as its own length-prefixed entry in list order. An empty
		/// list writes nothing for field 2.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGrade.GradeDataItem> _gradeItem = new global::System.Collections.Generic.List<global::ProtoGrade.GradeDataItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"gradeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGrade.GradeDataItem> gradeItem
		{
			get { return _gradeItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
