/*
 * Maps a serverId (tag 1, varint int) to a serverName (tag 2, string). Both are optional and
 * skipped at 0 or "".
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaDarkServerItem")]
	public class ArenaDarkServerItem : global::ProtoBuf.IExtensible
	{
		public ArenaDarkServerItem() {}

		/// <summary>
		/// A serverId of 0 is never written, so a reader cannot tell server 0 from an entry that
		/// left out the id.
		/// </summary>
		private int _serverId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"serverId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int serverId
		{
			get { return _serverId; }
			set { _serverId = value; }
		}

		private string _serverName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"serverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
