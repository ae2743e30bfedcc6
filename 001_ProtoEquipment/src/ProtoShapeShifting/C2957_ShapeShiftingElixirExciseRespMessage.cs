/*
 * Carries the response to an elixir excise request: a result code, the elixir's identifiers, two
 * timing values, a battle score and a text message, all exchanged by protobuf-net through fixed
 * field numbers. Fields 4 to 7 match C2956_ShapeShiftingElixirMosaicRespMessage in number, type
 * and name, but fields 2 and 3 are swapped between the two classes. As in the other contracts,
 * undeclared fields are held in the extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2957_ShapeShiftingElixirExciseRespMessage")]
	public class C2957_ShapeShiftingElixirExciseRespMessage : global::ProtoBuf.IExtensible
	{
		public C2957_ShapeShiftingElixirExciseRespMessage() {}

		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _elixirId = default(int);
		/// <summary>
		/// Swap example: suppose the mosaic response writes indexId 4 and elixirId 9. Read as this
		/// class, those bytes give elixirId 4 and indexId 9, because fields 2 and 3 trade places.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"elixirId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int elixirId
		{
			get { return _elixirId; }
			set { _elixirId = value; }
		}
		private int _indexId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		private int _shapeCdTime = default(int);
		/// <summary>
		/// Both times are plain ints, and no unit or range is enforced here. A value of 0 is not
		/// written and reads back as 0, so a reader cannot tell zero from absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shapeCdTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shapeCdTime
		{
			get { return _shapeCdTime; }
			set { _shapeCdTime = value; }
		}
		private int _shapePersistTime = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shapePersistTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shapePersistTime
		{
			get { return _shapePersistTime; }
			set { _shapePersistTime = value; }
		}
		private int _battleScore = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
