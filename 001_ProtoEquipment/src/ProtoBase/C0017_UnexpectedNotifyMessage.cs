/*
 * A protobuf-net message with a bool canManualClose, the strings context and title, an int id, and
 * a repeated list of UnexpectedInputItem at tag 4. The scalar fields are optional and are dropped
 * from the wire at their defaults. The list belongs to the instance and has no setter.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0017_UnexpectedNotifyMessage")]
	public class C0017_UnexpectedNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0017_UnexpectedNotifyMessage() {}

		private bool _canManualClose;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"canManualClose", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool canManualClose
		{
			get { return _canManualClose; }
			set { _canManualClose = value; }
		}

		private string _context = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string context
		{
			get { return _context; }
			set { _context = value; }
		}

		private int _id;
		/// <summary>
		/// id at tag 3 has the key 0x18. On the wire, an id of zero cannot be told apart from a
		/// missing id.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Each element is written with the key 0x22, in list order. With no setter, the list can
		/// be filled or cleared but never replaced, and reading into a reused instance appends to
		/// its existing items.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoBase.UnexpectedInputItem> _inputs = new global::System.Collections.Generic.List<global::ProtoBase.UnexpectedInputItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"inputs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoBase.UnexpectedInputItem> inputs
		{
			get { return _inputs; }
		}

		private string _title = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
