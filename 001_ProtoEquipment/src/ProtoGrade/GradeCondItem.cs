/*
 * Protobuf-net message with condType, curValue and maxValue ints in fields 1 to 3 and a result
 * bool in field 4. Every field is omitted when it equals its default (0 or false), so a reader
 * cannot tell a zero from a missing value. C0771_GradeRespMessage sends these in its condItem
 * list.
 */
namespace ProtoGrade
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GradeCondItem")]
	public class GradeCondItem : global::ProtoBuf.IExtensible
	{
		public GradeCondItem() {}

		private int _condType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condType
		{
			get { return _condType; }
			set { _condType = value; }
		}

		/// <summary>
		/// Plain varint. For example, a curValue of 5 is written as tag byte 16 followed by value
		/// byte 5; 0 is skipped.
		/// </summary>
		private int _curValue;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curValue
		{
			get { return _curValue; }
			set { _curValue = value; }
		}

		/// <summary>
		/// maxValue is independent of curValue on the wire; this class checks nothing between them.
		/// </summary>
		private int _maxValue;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxValue
		{
			get { return _maxValue; }
			set { _maxValue = value; }
		}

		/// <summary>
		/// Bool fields use DataFormat.Default and are written as varint 1 when true. false is
		/// omitted.
		/// </summary>
		private bool _result;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool result
		{
			get { return _result; }
			set { _result = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
