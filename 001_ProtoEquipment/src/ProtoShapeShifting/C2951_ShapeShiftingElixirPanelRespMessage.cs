/*
 * Carries a list of ShapeShiftingElixirItem at tag 1, an int openLevel at tag 2 and a list of
 * ShapeShiftingElixirSuitItem at tag 3. Both lists are readonly and non-null, and decoding fills
 * them by appending.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2951_ShapeShiftingElixirPanelRespMessage")]
	public class C2951_ShapeShiftingElixirPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C2951_ShapeShiftingElixirPanelRespMessage() {}

		/// <summary>
		/// C2954_ShapeShiftingElixirCondNotifyMessage sends the same element type on its own in
		/// allCondItems.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ShapeShiftingElixirItem> _elixirItems = new global::System.Collections.Generic.List<ShapeShiftingElixirItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"elixirItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ShapeShiftingElixirItem> elixirItems
		{
			get { return _elixirItems; }
		}
		/// <summary>
		/// An openLevel of 0 is omitted as the default, and the reader then keeps 0.
		/// </summary>
		private int _openLevel = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"openLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int openLevel
		{
			get { return _openLevel; }
			set { _openLevel = value; }
		}
		/// <summary>
		/// Although its name is singular, this is a list; an empty list is not written and decodes
		/// as empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ShapeShiftingElixirSuitItem> _elixirSuitItem = new global::System.Collections.Generic.List<ShapeShiftingElixirSuitItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"elixirSuitItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ShapeShiftingElixirSuitItem> elixirSuitItem
		{
			get { return _elixirSuitItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
