/*
 * One player row in C1897_HideAndSeekRewardRespMessage.play: roleId, name, career, headIcon and
 * seekNum at fields 1 to 5. Each int defaults to 0 and name to an empty string, and each is left
 * off the wire while it holds that default.
 */
namespace ProtoHideAndSeek
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HideAndSeekPlayerItem")]
	public class HideAndSeekPlayerItem : global::ProtoBuf.IExtensible
	{
		public HideAndSeekPlayerItem() {}

		private int _roleId;
		/// <summary>
		/// A 32-bit int sent as a TwosComplement varint; a row with roleId 0 writes no field 1 and
		/// reads back the same as one that never set it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		/// <summary>
		/// Initialized to an empty string rather than null, so name is non-null after construction
		/// or after a read that lacks field 2.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _career;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}

		/// <summary>
		/// Just a number here; nothing in this class maps it to an image.
		/// </summary>
		private int _headIcon;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"headIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headIcon
		{
			get { return _headIcon; }
			set { _headIcon = value; }
		}

		private int _seekNum;
		/// <summary>
		/// Per-player count; the reply's allSeekNum is a separate field and is not summed from
		/// these here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"seekNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seekNum
		{
			get { return _seekNum; }
			set { _seekNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
