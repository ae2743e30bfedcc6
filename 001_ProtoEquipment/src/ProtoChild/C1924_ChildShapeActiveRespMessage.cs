/*
 * Response body reporting success, failInfo text, the id and a list of newShapeIds; protobuf-net
 * fills or emits each property by its tag number.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1924_ChildShapeActiveRespMessage")]
	public class C1924_ChildShapeActiveRespMessage : global::ProtoBuf.IExtensible
	{
		public C1924_ChildShapeActiveRespMessage() {}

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
		/// The list is created once and exposed without a setter; protobuf-net adds decoded
		/// elements to this instance, so it is never null and starts empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _newShapeIds = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Without IsPacked, each element is written with its own key byte 0x18 (tag 3, wire type
		/// 0): the ids 7 and 9 become 0x18 0x07 0x18 0x09, and an empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"newShapeIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> newShapeIds
		{
			get { return _newShapeIds; }
		}

		private bool _success;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
