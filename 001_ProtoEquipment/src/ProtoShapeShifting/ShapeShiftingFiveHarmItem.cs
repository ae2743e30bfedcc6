/*
 * Holds two integers, fiveType and percent, that protobuf-net reads and writes as a message with
 * tags 1 and 2. Both are plain varints, and a value of 0 equals the declared default, so it is
 * left out of the encoded bytes and a reader gets 0 whether or not it was sent.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShapeShiftingFiveHarmItem")]
	public class ShapeShiftingFiveHarmItem : global::ProtoBuf.IExtensible
	{
		public ShapeShiftingFiveHarmItem() {}

		private int _fiveType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fiveType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fiveType
		{
			get { return _fiveType; }
			set { _fiveType = value; }
		}
		private int _percent = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"percent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int percent
		{
			get { return _percent; }
			set { _percent = value; }
		}

		/// <summary>
		/// Keeps fields with unrecognised tags so they survive a decode followed by a re-encode;
		/// protobuf-net creates it only when asked with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
