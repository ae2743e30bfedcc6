/*
 * Carries a list of ShapeShiftingElixirItem entries as protobuf-net repeated field 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2959_ShapeShiftingElixirChangeNotifyMessage")]
	public class C2959_ShapeShiftingElixirChangeNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C2959_ShapeShiftingElixirChangeNotifyMessage() {}

		/// <summary>
		/// The list is readonly and has no setter, so protobuf-net adds decoded items into it.
		/// Reading into an instance that already holds items therefore appends rather than
		/// replaces. An empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ShapeShiftingElixirItem> _elixirItem = new global::System.Collections.Generic.List<ShapeShiftingElixirItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"elixirItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ShapeShiftingElixirItem> elixirItem
		{
			get { return _elixirItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
