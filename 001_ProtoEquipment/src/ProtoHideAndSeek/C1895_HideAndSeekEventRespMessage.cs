/*
 * Event reply for hide-and-seek: a content string, an eventType integer and a seconds integer at
 * fields 1 to 3. What each eventType number means is not stated in this message.
 */
namespace ProtoHideAndSeek
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1895_HideAndSeekEventRespMessage")]
	public class C1895_HideAndSeekEventRespMessage : global::ProtoBuf.IExtensible
	{
		public C1895_HideAndSeekEventRespMessage() {}

		private string _content = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		/// <summary>
		/// A plain int with no enum behind it here; 0 is both the default and the value read when
		/// field 2 is missing.
		/// </summary>
		private int _eventType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int eventType
		{
			get { return _eventType; }
			set { _eventType = value; }
		}

		/// <summary>
		/// Seconds as a TwosComplement varint at field 3, separate from eventType.
		/// </summary>
		private int _seconds;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
