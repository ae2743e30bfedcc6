/*
 * Groups servers under an area name, with a name string at tag 1 and a repeated list of ServerItem
 * entries at tag 2.
 */
namespace ProtoGateWay
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AreaItem")]
	public class AreaItem : global::ProtoBuf.IExtensible
	{
		public AreaItem() {}

		/// <summary>
		/// Initialized to the literal empty string, the same value as string.Empty used elsewhere.
		/// It matches the DefaultValue, so it is omitted while empty.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// readonly with no setter, so decoding appends each server to this list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGateWay.ServerItem> _servers = new global::System.Collections.Generic.List<global::ProtoGateWay.ServerItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"servers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGateWay.ServerItem> servers
		{
			get { return _servers; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
