/*
 * Nested contract used by both C0723_RedPacketsRobRespMessage and RedPacketsHistoryItem, with five
 * varint counters and a repeated list of ReceiveItem entries. Both outer contracts reference this
 * one class, so any change to its tags or types changes both messages at once.
 */
using System;
using System.Collections.Generic;
namespace ProtoRedPackets
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RedPacketsDataItem")]
	public class RedPacketsDataItem : global::ProtoBuf.IExtensible
	{
		public RedPacketsDataItem() {}

		/// <summary>
		/// Nothing in this class ties maxNum, receiveNum and the number of receiveItems together.
		/// Any relation between them has to be kept by whatever code fills the object.
		/// </summary>
		private int _maxNum = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}
		/// <summary>
		/// The list is created once and never replaced, and protobuf-net appends each decoded
		/// ReceiveItem to it. Reusing an instance for a second read duplicates the earlier entries
		/// unless the list is cleared first. An empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ReceiveItem> _receiveItems = new global::System.Collections.Generic.List<ReceiveItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"receiveItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ReceiveItem> receiveItems
		{
			get { return _receiveItems; }
		}
		private int _receiveMoney = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"receiveMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int receiveMoney
		{
			get { return _receiveMoney; }
			set { _receiveMoney = value; }
		}
		private int _receiveNum = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"receiveNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int receiveNum
		{
			get { return _receiveNum; }
			set { _receiveNum = value; }
		}
		private int _tokenType = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenType
		{
			get { return _tokenType; }
			set { _tokenType = value; }
		}
		private int _totalMoney = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"totalMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalMoney
		{
			get { return _totalMoney; }
			set { _totalMoney = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
