/*
 * Ready-phase reply for hide-and-seek with two seconds integers, activitySeconds and seconds, and
 * two text fields, info and readyInfo. The field numbers run 1 to 4 in name order, not grouped by
 * type.
 */
namespace ProtoHideAndSeek
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1893_HideAndSeekReadyRespMessage")]
	public class C1893_HideAndSeekReadyRespMessage : global::ProtoBuf.IExtensible
	{
		public C1893_HideAndSeekReadyRespMessage() {}

		private int _activitySeconds;
		/// <summary>
		/// A count of seconds sent as a TwosComplement varint: 120 takes one byte, 300 takes two,
		/// and 0 is not written at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activitySeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activitySeconds
		{
			get { return _activitySeconds; }
			set { _activitySeconds = value; }
		}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// Separate from info at field 2; both default to an empty string and are omitted when
		/// empty.
		/// </summary>
		private string _readyInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"readyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string readyInfo
		{
			get { return _readyInfo; }
			set { _readyInfo = value; }
		}

		private int _seconds;
		/// <summary>
		/// Field 4, distinct from activitySeconds at field 1; nothing here ties the two values
		/// together.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seconds
		{
			get { return _seconds; }
			set { _seconds = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
