/*
 * Response message whose field order is the reverse of C0770: a list of GradeCondItem in field 1
 * and gradeId in field 2. Decoding fills the list in place, and unknown fields go to
 * extensionObject.
 */
namespace ProtoGrade
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0771_GradeRespMessage")]
	public class C0771_GradeRespMessage : global::ProtoBuf.IExtensible
	{
		public C0771_GradeRespMessage() {}

		/// <summary>
		/// Elements are GradeCondItem, not the GradeCondDataItem used by GradeDataItem's list of
		/// the same name.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGrade.GradeCondItem> _condItem = new global::System.Collections.Generic.List<global::ProtoGrade.GradeCondItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"condItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGrade.GradeCondItem> condItem
		{
			get { return _condItem; }
		}

		/// <summary>
		/// gradeId is field 2 here, while it is field 1 in the C0770 and C0773 messages.
		/// </summary>
		private int _gradeId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gradeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gradeId
		{
			get { return _gradeId; }
			set { _gradeId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
