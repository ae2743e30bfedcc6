/*
 * Protobuf-net message for one activity on a calendar day, with the activity id, info text, time
 * text and the today flag at tags 1 to 4. Every field is optional, so a missing tag reads as 0,
 * empty text or false.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityCalenderItem")]
	public class ActivityCalenderItem : global::ProtoBuf.IExtensible
	{
		public ActivityCalenderItem() {}

		private int _activityId;
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so a negative id takes ten bytes on the
		/// wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activityId
		{
			get { return _activityId; }
			set { _activityId = value; }
		}

		/// <summary>
		/// This starts empty rather than null, matching the DefaultValue below, so text left empty
		/// is not written.
		/// </summary>
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private string _timeDesc = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timeDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string timeDesc
		{
			get { return _timeDesc; }
			set { _timeDesc = value; }
		}

		private bool _today;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"today", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool today
		{
			get { return _today; }
			set { _today = value; }
		}

		/// <summary>
		/// This holds fields whose tags the class does not declare. It is created only when
		/// protobuf-net asks with createIfMissing.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
