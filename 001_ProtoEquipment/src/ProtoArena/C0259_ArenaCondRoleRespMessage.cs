/*
 * Response returning an info string on tag 1 and a list of ArenaCondRoleItem entries on tag 2. An
 * empty info and an empty list both leave no bytes.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0259_ArenaCondRoleRespMessage")]
	public class C0259_ArenaCondRoleRespMessage : global::ProtoBuf.IExtensible
	{
		public C0259_ArenaCondRoleRespMessage() {}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// Filled in place during deserialization, so the list keeps the order of the elements on
		/// the wire. Merging a second payload into the same instance appends to it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoArena.ArenaCondRoleItem> _items = new global::System.Collections.Generic.List<global::ProtoArena.ArenaCondRoleItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoArena.ArenaCondRoleItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
