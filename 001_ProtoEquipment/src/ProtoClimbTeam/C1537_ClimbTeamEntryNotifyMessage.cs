/*
 * Carries a desc string at tag 1 and a float time at tag 2. An empty string or a zero time is not
 * written.
 */
namespace ProtoClimbTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1537_ClimbTeamEntryNotifyMessage")]
	public class C1537_ClimbTeamEntryNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1537_ClimbTeamEntryNotifyMessage() {}

		/// <summary>
		/// Starts empty rather than null, so reading desc on a fresh item, or on one decoded
		/// without tag 1, yields an empty string.
		/// </summary>
		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// Tag 2 is a fixed 32-bit float, so a time of 2.5 always costs the tag byte 0x15 plus four
		/// value bytes.
		/// </summary>
		private float _time;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float time
		{
			get { return _time; }
			set { _time = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
