/*
 * Response message carrying curGradeId (int, field 1), info (string, field 2) and result (bool,
 * field 3). Each is written only when it differs from 0, "" or false, so an absent field reads
 * back as that default.
 */
namespace ProtoGrade
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0772_GradeLevelUpRespMessage")]
	public class C0772_GradeLevelUpRespMessage : global::ProtoBuf.IExtensible
	{
		public C0772_GradeLevelUpRespMessage() {}

		/// <summary>
		/// Plain varint. 0 is skipped, and a missing field reads back as 0.
		/// </summary>
		private int _curGradeId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curGradeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curGradeId
		{
			get { return _curGradeId; }
			set { _curGradeId = value; }
		}

		/// <summary>
		/// Starts as "", so an absent info reads back as an empty string. "" itself is not written.
		/// </summary>
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// Only true is written. A message without field 3 reads back as false.
		/// </summary>
		private bool _result;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool result
		{
			get { return _result; }
			set { _result = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
