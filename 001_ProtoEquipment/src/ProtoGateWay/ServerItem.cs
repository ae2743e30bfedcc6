/*
 * Describes one server entry as a protobuf-net message under tags 1 to 8, and AreaItem holds a
 * list of these. It carries the address fields ip and port, the identity fields serverId,
 * serverName and serverDesc, a mark string, an int openFlag and a routeFlag byte array.
 */
namespace ProtoGateWay
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerItem")]
	public class ServerItem : global::ProtoBuf.IExtensible
	{
		public ServerItem() {}

		private string _ip = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ip
		{
			get { return _ip; }
			set { _ip = value; }
		}

		private string _mark = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mark", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mark
		{
			get { return _mark; }
			set { _mark = value; }
		}

		/// <summary>
		/// openFlag and port are varints and are omitted when 0. A port of 0 and a missing port
		/// decode the same.
		/// </summary>
		private int _openFlag;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"openFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int openFlag
		{
			get { return _openFlag; }
			set { _openFlag = value; }
		}

		private int _port;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int port
		{
			get { return _port; }
			set { _port = value; }
		}

		/// <summary>
		/// routeFlag starts null and has no DefaultValue attribute, so it has no skip-on-default
		/// rule. When tag 5 is absent it stays null, unlike the string fields, which read back as
		/// empty.
		/// </summary>
		private byte[] _routeFlag = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"routeFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] routeFlag
		{
			get { return _routeFlag; }
			set { _routeFlag = value; }
		}

		private string _serverDesc = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"serverDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string serverDesc
		{
			get { return _serverDesc; }
			set { _serverDesc = value; }
		}

		/// <summary>
		/// serverId is a string, not an int, so ids compare as text.
		/// </summary>
		private string _serverId = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"serverId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string serverId
		{
			get { return _serverId; }
			set { _serverId = value; }
		}

		private string _serverName = string.Empty;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"serverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string serverName
		{
			get { return _serverName; }
			set { _serverName = value; }
		}

		/// <summary>
		/// Unknown tags from the gateway data are kept here for re-encoding.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
