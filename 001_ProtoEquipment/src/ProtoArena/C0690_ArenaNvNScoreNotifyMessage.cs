/*
 * Makes up a two-field contract of optional varint ints at tags 1 and 2. A value of zero for
 * either is not written. A decoded message missing a tag leaves that property at zero.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0690_ArenaNvNScoreNotifyMessage")]
	public class C0690_ArenaNvNScoreNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0690_ArenaNvNScoreNotifyMessage() {}

		private int _selfNum;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"selfNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selfNum
		{
			get { return _selfNum; }
			set { _selfNum = value; }
		}

		private int _targetNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetNum
		{
			get { return _targetNum; }
			set { _targetNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Holds fields under other tag numbers so that re-serializing this object does not drop
		/// them. It is created lazily on first need.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
