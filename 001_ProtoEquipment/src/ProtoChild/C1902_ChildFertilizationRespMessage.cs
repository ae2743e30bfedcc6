/*
 * Protobuf-net reply contract holding a string and two flags on tags 1 to 3. Every field starts at
 * its DefaultValue, so a fresh instance serializes to an empty message, and unread tags go to the
 * extension object.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1902_ChildFertilizationRespMessage")]
	public class C1902_ChildFertilizationRespMessage : global::ProtoBuf.IExtensible
	{
		public C1902_ChildFertilizationRespMessage() {}

		/// <summary>
		/// Starts as an empty string rather than null, so a reader sees "" when tag 1 is missing.
		/// </summary>
		private string _failInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failInfo
		{
			get { return _failInfo; }
			set { _failInfo = value; }
		}

		private bool _pregnancy;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pregnancy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool pregnancy
		{
			get { return _pregnancy; }
			set { _pregnancy = value; }
		}

		/// <summary>
		/// A missing field and an explicit false decode the same, so a reader cannot tell them
		/// apart.
		/// </summary>
		private bool _success;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
