/*
 * Carries the reply to an elixir reset: a result code, the elixir id, an optional nested
 * ShapeShiftingElixirItem and a text message. protobuf-net exchanges all of them by field number.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2958_ShapeShiftingElixirResetRespMessage")]
	public class C2958_ShapeShiftingElixirResetRespMessage : global::ProtoBuf.IExtensible
	{
		public C2958_ShapeShiftingElixirResetRespMessage() {}

		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _elixirId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"elixirId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int elixirId
		{
			get { return _elixirId; }
			set { _elixirId = value; }
		}
		private ShapeShiftingElixirItem _elixirItem;
		/// <summary>
		/// A null elixirItem is omitted. When field 3 is absent on reading it stays null, so
		/// callers must check it before using its members. A present item is written as a
		/// length-prefixed nested message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"elixirItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ShapeShiftingElixirItem elixirItem
		{
			get { return _elixirItem; }
			set { _elixirItem = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
