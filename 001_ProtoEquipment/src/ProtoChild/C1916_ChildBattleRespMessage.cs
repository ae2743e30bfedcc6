/*
 * Protobuf-net reply contract with three strings, a success flag and an int type on tags 1 to 5.
 * Each member's DefaultValue matches its initial value, so only fields changed from those defaults
 * reach the wire, and unknown tags are preserved in the extension object.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1916_ChildBattleRespMessage")]
	public class C1916_ChildBattleRespMessage : global::ProtoBuf.IExtensible
	{
		public C1916_ChildBattleRespMessage() {}

		private string _failInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failInfo
		{
			get { return _failInfo; }
			set { _failInfo = value; }
		}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Starts as an empty string. An empty lastBattleId is not written, and a reader gets ""
		/// rather than null when it is missing.
		/// </summary>
		private string _lastBattleId = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lastBattleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lastBattleId
		{
			get { return _lastBattleId; }
			set { _lastBattleId = value; }
		}

		private bool _success;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}

		/// <summary>
		/// Plain varint encoding: a type of 0 is skipped as the default, 1 to 127 take one byte,
		/// and negatives take ten.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
