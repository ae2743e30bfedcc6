/*
 * Response carrying fromActivity, an info string, one nested InstanceItem and an integer status as
 * protobuf fields 1 to 4; the nested item holds the per-instance details.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0677_InstanceInfoRespMessage")]
	public class C0677_InstanceInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C0677_InstanceInfoRespMessage() {}

		private bool _fromActivity;
		/// <summary>
		/// false is the default and is not written, so only a true value travels on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fromActivity", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool fromActivity
		{
			get { return _fromActivity; }
			set { _fromActivity = value; }
		}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// Begins as null, not as an empty InstanceItem; if field 3 is missing from the payload it
		/// stays null, so readers must check before use.
		/// </summary>
		private global::ProtoInstance.InstanceItem _instanceItem = default(global::ProtoInstance.InstanceItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"instanceItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoInstance.InstanceItem instanceItem
		{
			get { return _instanceItem; }
			set { _instanceItem = value; }
		}

		/// <summary>
		/// No range is checked; any int is stored as given and encoded as a varint, with 0 omitted.
		/// </summary>
		private int _status;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
