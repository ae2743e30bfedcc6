/*
 * Represents one invite entry as a protobuf-net message under tags 1 to 6. It holds the counters
 * curNum and maxNum, a hasGet flag, an id, text in info and a repeated list of GoodsBaseItem
 * rewards.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PDSdkInviteItem")]
	public class PDSdkInviteItem : global::ProtoBuf.IExtensible
	{
		public PDSdkInviteItem() {}

		private int _curNum;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curNum
		{
			get { return _curNum; }
			set { _curNum = value; }
		}

		/// <summary>
		/// A bool is encoded as a varint 0 or 1. false matches the DefaultValue, so tag 2 is
		/// written only when hasGet is true.
		/// </summary>
		private bool _hasGet;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hasGet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool hasGet
		{
			get { return _hasGet; }
			set { _hasGet = value; }
		}

		private int _id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// maxNum and curNum are independent fields, and nothing in this class keeps curNum within
		/// maxNum.
		/// </summary>
		private int _maxNum;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}

		/// <summary>
		/// Repeated tag 6 is a getter-only readonly list. Decoding adds each reward entry to this
		/// instance in wire order, and the list is never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _rewards = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> rewards
		{
			get { return _rewards; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
