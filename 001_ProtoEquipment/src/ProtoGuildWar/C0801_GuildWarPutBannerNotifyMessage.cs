/*
 * Notification for a banner being placed, with a desc text, a head icon number and a role career
 * number in fields 1 to 3.
 */
namespace ProtoGuildWar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0801_GuildWarPutBannerNotifyMessage")]
	public class C0801_GuildWarPutBannerNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0801_GuildWarPutBannerNotifyMessage() {}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// headIcon is a numeric varint, unlike the string iconId on the gamble panel reply; 0 is
		/// not written.
		/// </summary>
		private int _headIcon;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"headIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headIcon
		{
			get { return _headIcon; }
			set { _headIcon = value; }
		}

		/// <summary>
		/// roleCareer 0 is dropped on the wire and reads back as 0, so a reader cannot tell an
		/// unset career from career 0.
		/// </summary>
		private int _roleCareer;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleCareer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleCareer
		{
			get { return _roleCareer; }
			set { _roleCareer = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
