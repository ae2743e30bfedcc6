/*
 * Holds three optional varint ints (current score, grade and recommended score) as a nested
 * protobuf-net message that StrongItemItem carries under its tag 4. Each is omitted from the wire
 * when 0, so a decoded instance reads 0 both for an absent field and for a sent zero.
 */
using System;
using System.Collections.Generic;
namespace ProtoStrong
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ScoreDisplayItem")]
	public class ScoreDisplayItem : global::ProtoBuf.IExtensible
	{
		public ScoreDisplayItem() {}

		private int _currentScore = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"currentScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currentScore
		{
			get { return _currentScore; }
			set { _currentScore = value; }
		}
		private int _grade = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int grade
		{
			get { return _grade; }
			set { _grade = value; }
		}
		/// <summary>
		/// Only tag numbers, not the order of fields in the class, decide the encoding. Renumbering
		/// a tag makes this message unreadable to peers built with the old number.
		/// </summary>
		private int _recommendScore = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"recommendScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int recommendScore
		{
			get { return _recommendScore; }
			set { _recommendScore = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
