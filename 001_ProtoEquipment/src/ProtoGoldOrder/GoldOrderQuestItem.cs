/*
 * Describes one quest entry as ten optional fields under tags 1 to 10: three strings and seven
 * ints. The class only carries values and has no logic. Protobuf-net fills it through the setters
 * and writes only the fields that differ from their defaults. Nothing here relates the counts or
 * values to each other or checks their ranges.
 */
namespace ProtoGoldOrder
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoldOrderQuestItem")]
	public class GoldOrderQuestItem : global::ProtoBuf.IExtensible
	{
		public GoldOrderQuestItem() {}

		/// <summary>
		/// Each string field starts empty and has a DefaultValue of "". An unset one is therefore
		/// never null and is not serialized.
		/// </summary>
		private string _condId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string condId
		{
			get { return _condId; }
			set { _condId = value; }
		}

		private int _curCount;
		/// <summary>
		/// TwosComplement writes a plain varint. A small non-negative count takes one or two bytes,
		/// while any negative number takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curCount
		{
			get { return _curCount; }
			set { _curCount = value; }
		}

		/// <summary>
		/// curValue and goalValue (tag 6) are separate ints. Nothing in this class keeps curValue
		/// within goalValue, so a reader cannot assume that relation from this type.
		/// </summary>
		private int _curValue;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curValue
		{
			get { return _curValue; }
			set { _curValue = value; }
		}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private int _exp;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		private int _goalValue;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"goalValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goalValue
		{
			get { return _goalValue; }
			set { _goalValue = value; }
		}

		/// <summary>
		/// goId is an int like the other numeric fields. A value of 0 is not written, so a missing
		/// tag 7 and an explicit 0 decode the same.
		/// </summary>
		private int _goId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"goId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goId
		{
			get { return _goId; }
			set { _goId = value; }
		}

		private int _maxCount;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"maxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxCount
		{
			get { return _maxCount; }
			set { _maxCount = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// rewardState is an opaque int. Because 0 equals the default, it is never written, and the
		/// receiver cannot tell 0 from an absent field.
		/// </summary>
		private int _rewardState;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"rewardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardState
		{
			get { return _rewardState; }
			set { _rewardState = value; }
		}

		/// <summary>
		/// Stores tags this class does not declare. With createIfMissing false, GetExtensionObject
		/// can return null when no unknown data has been seen. The interface is implemented
		/// explicitly, so this is reachable only through IExtensible.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
