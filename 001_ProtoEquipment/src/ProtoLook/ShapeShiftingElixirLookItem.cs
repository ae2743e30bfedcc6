/*
 * Carries the shape-shifting elixir data inside a Look message as two repeated fields. Both lists
 * are created with the object and exposed only through getters, so protobuf-net fills them in
 * place rather than assigning new lists.
 */
namespace ProtoLook
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShapeShiftingElixirLookItem")]
	public class ShapeShiftingElixirLookItem : global::ProtoBuf.IExtensible
	{
		public ShapeShiftingElixirLookItem() {}

		/// <summary>
		/// Field 1; merging into an existing instance adds entries to this list rather than
		/// replacing its contents.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoShapeShifting.ShapeShiftingElixirItem> _elixirItems = new global::System.Collections.Generic.List<global::ProtoShapeShifting.ShapeShiftingElixirItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"elixirItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoShapeShifting.ShapeShiftingElixirItem> elixirItems
		{
			get { return _elixirItems; }
		}

		/// <summary>
		/// Field 2, handled like field 1. An empty list writes nothing, so a sender with no suit
		/// items looks the same as one that leaves the field out.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoShapeShifting.ShapeShiftingElixirSuitItem> _elixirSuitItem = new global::System.Collections.Generic.List<global::ProtoShapeShifting.ShapeShiftingElixirSuitItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"elixirSuitItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoShapeShifting.ShapeShiftingElixirSuitItem> elixirSuitItem
		{
			get { return _elixirSuitItem; }
		}

		/// <summary>
		/// Lazily created store for fields this contract does not declare. GetExtensionObject
		/// builds it only when createIfMissing is true, so it stays null for messages without such
		/// fields.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
