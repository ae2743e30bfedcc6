/*
 * Wraps one ElixirDataItem under tag 1. The class adds nothing beyond that field and the extension
 * store.
 */
namespace ProtoElixir
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0840_ElixirDataNotifyMessage")]
	public class C0840_ElixirDataNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0840_ElixirDataNotifyMessage() {}

		/// <summary>
		/// Starts as default(ElixirDataItem) and changes only when a tag-1 record is decoded or the
		/// setter is called.
		/// </summary>
		private global::ProtoElixir.ElixirDataItem _elixirDataItem = default(global::ProtoElixir.ElixirDataItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"elixirDataItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoElixir.ElixirDataItem elixirDataItem
		{
			get { return _elixirDataItem; }
			set { _elixirDataItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
