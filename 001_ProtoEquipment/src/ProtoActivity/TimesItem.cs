/*
 * Carries a current count, a maximum count and an optional nested token item as protobuf fields 1
 * to 3.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TimesItem")]
	public class TimesItem : global::ProtoBuf.IExtensible
	{
		public TimesItem() {}

		private int _curNum;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curNum
		{
			get { return _curNum; }
			set { _curNum = value; }
		}

		/// <summary>
		/// curNum and maxNum are set separately and never compared here, so a message may hold
		/// curNum above maxNum, and both read as 0 when absent.
		/// </summary>
		private int _maxNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}

		/// <summary>
		/// tokenItem starts null and has no DefaultValue; when it is null nothing is written for
		/// field 3, and a reader of such a message gets null back.
		/// </summary>
		private global::ProtoCommon.TokenTypeValueItem _tokenItem = default(global::ProtoCommon.TokenTypeValueItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tokenItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.TokenTypeValueItem tokenItem
		{
			get { return _tokenItem; }
			set { _tokenItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
