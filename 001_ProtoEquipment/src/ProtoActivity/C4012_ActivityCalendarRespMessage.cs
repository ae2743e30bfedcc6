/*
 * Returns an integer dayOfWeek and a repeated list of ActivityCalenderDayItem in a protobuf-net
 * message.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4012_ActivityCalendarRespMessage")]
	public class C4012_ActivityCalendarRespMessage : global::ProtoBuf.IExtensible
	{
		public C4012_ActivityCalendarRespMessage() {}

		/// <summary>
		/// Sent as a plain varint under key byte 0x08; a value of 0 cannot be told apart from an
		/// absent field, since both read back as 0.
		/// </summary>
		private int _dayOfWeek;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dayOfWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dayOfWeek
		{
			get { return _dayOfWeek; }
			set { _dayOfWeek = value; }
		}

		/// <summary>
		/// Each day item is a separate tag-2 record with key byte 0x12. The list is created once
		/// per instance, and only its contents change.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoActivity.ActivityCalenderDayItem> _item = new global::System.Collections.Generic.List<global::ProtoActivity.ActivityCalenderDayItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoActivity.ActivityCalenderDayItem> item
		{
			get { return _item; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
