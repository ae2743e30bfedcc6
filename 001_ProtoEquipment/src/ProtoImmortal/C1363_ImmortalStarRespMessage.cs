/*
 * Response message with a repeated string list consumeInstanceId, plus info, a nested ImmortalItem
 * and an int result on tags 1 to 4. The list always exists; the nested item is null until a
 * message with tag 3 is read. Values equal to their defaults are not written.
 */
namespace ProtoImmortal
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1363_ImmortalStarRespMessage")]
	public class C1363_ImmortalStarRespMessage : global::ProtoBuf.IExtensible
	{
		public C1363_ImmortalStarRespMessage() {}

		/// <summary>
		/// Readonly with a getter only; protobuf-net adds each tag-1 string in wire order, so
		/// duplicates and empty strings are kept as separate entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _consumeInstanceId = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(1, Name=@"consumeInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> consumeInstanceId
		{
			get { return _consumeInstanceId; }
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
		/// ImmortalItem is a class, so this starts as null and is omitted while null.
		/// </summary>
		private global::ProtoImmortal.ImmortalItem _item = default(global::ProtoImmortal.ImmortalItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoImmortal.ImmortalItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		/// <summary>
		/// The value 0 equals the default, so a result of 0 is not encoded.
		/// </summary>
		private int _result;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
