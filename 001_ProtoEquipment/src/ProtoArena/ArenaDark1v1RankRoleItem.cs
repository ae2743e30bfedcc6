/*
 * Rank entry holding roleName (tag 1, string), score (tag 2, varint int) and serverName (tag 3,
 * string). Empty strings and a zero score are not written and come back as "" and 0.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaDark1v1RankRoleItem")]
	public class ArenaDark1v1RankRoleItem : global::ProtoBuf.IExtensible
	{
		public ArenaDark1v1RankRoleItem() {}

		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		/// <summary>
		/// A negative score is valid for int but encodes as ten bytes. A score of 0 cannot be told
		/// apart from an absent one.
		/// </summary>
		private int _score;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		/// <summary>
		/// Initialised to string.Empty, so readers get "" and not null when tag 3 is absent.
		/// </summary>
		private string _serverName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"serverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string serverName
		{
			get { return _serverName; }
			set { _serverName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
