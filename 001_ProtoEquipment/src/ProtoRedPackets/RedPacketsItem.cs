/*
 * Panel entry contract, listed under tag 2 of C0720_RedPacketsPanelRespMessage, with two strings
 * and three varint integers. Its indexId and selectType match the two fields of
 * C0721_RedPacketsGiveReqMessage, but the tags differ: 5 and 4 here, 1 and 2 there.
 */
using System;
using System.Collections.Generic;
namespace ProtoRedPackets
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RedPacketsItem")]
	public class RedPacketsItem : global::ProtoBuf.IExtensible
	{
		public RedPacketsItem() {}

		private string _condContent = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string condContent
		{
			get { return _condContent; }
			set { _condContent = value; }
		}
		private int _tokenType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenType
		{
			get { return _tokenType; }
			set { _tokenType = value; }
		}
		/// <summary>
		/// totalMoney is a string in this contract but an int in RedPacketsDataItem. Moving a value
		/// between the two needs an explicit conversion, and that conversion must handle text that
		/// is not a number.
		/// </summary>
		private string _totalMoney = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"totalMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string totalMoney
		{
			get { return _totalMoney; }
			set { _totalMoney = value; }
		}
		private int _selectType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"selectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selectType
		{
			get { return _selectType; }
			set { _selectType = value; }
		}
		/// <summary>
		/// indexId is tag 5 here but tag 1 in the give request. Code that copies it across must go
		/// by property, since the tag numbers do not line up.
		/// </summary>
		private int _indexId = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
