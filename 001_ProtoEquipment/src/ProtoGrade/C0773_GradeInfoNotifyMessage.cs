/*
 * Notification message with two ints, gradeId in field 1 and roleId in field 2. Both are plain
 * varints, skipped when 0, and unknown fields are kept in extensionObject.
 */
namespace ProtoGrade
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0773_GradeInfoNotifyMessage")]
	public class C0773_GradeInfoNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0773_GradeInfoNotifyMessage() {}

		private int _gradeId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gradeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gradeId
		{
			get { return _gradeId; }
			set { _gradeId = value; }
		}

		/// <summary>
		/// Encoded as a varint with TwosComplement. A negative roleId would take ten bytes; 0 is
		/// not written.
		/// </summary>
		private int _roleId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
