/*
 * Carries three ints, curNum, maxNum and tokenValue, under tags 1 to 3. Each is a varint and is
 * left off the wire at zero.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TriggerTimesItem")]
	public class TriggerTimesItem : global::ProtoBuf.IExtensible
	{
		public TriggerTimesItem() {}

		private int _curNum;
		/// <summary>
		/// A curNum of 5 with a maxNum of 10 writes 0x08 0x05 0x10 0x0A, four bytes in total. A
		/// zero in either field drops that pair.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curNum
		{
			get { return _curNum; }
			set { _curNum = value; }
		}

		private int _maxNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}

		private int _tokenValue;
		/// <summary>
		/// tokenValue has tag byte 0x18 ((3 &lt;&lt; 3) | 0), and the setter applies no bounds.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tokenValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenValue
		{
			get { return _tokenValue; }
			set { _tokenValue = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
