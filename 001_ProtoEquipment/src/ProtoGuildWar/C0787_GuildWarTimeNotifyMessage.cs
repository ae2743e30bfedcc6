/*
 * Notification carrying a single float, time, in field 1.
 */
namespace ProtoGuildWar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0787_GuildWarTimeNotifyMessage")]
	public class C0787_GuildWarTimeNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0787_GuildWarTimeNotifyMessage() {}

		/// <summary>
		/// FixedSize stores the float in 4 bytes after tag 0x0D regardless of magnitude; a value of
		/// exactly 0 is omitted, so 0 and absent read the same.
		/// </summary>
		private float _time;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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
