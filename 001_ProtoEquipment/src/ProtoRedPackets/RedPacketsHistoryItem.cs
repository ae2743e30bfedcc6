/*
 * History entry contract that pairs a string with an optional nested RedPacketsDataItem.
 * C0720_RedPacketsPanelRespMessage carries a list of these under its tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoRedPackets
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RedPacketsHistoryItem")]
	public class RedPacketsHistoryItem : global::ProtoBuf.IExtensible
	{
		public RedPacketsHistoryItem() {}

		private string _condContent = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string condContent
		{
			get { return _condContent; }
			set { _condContent = value; }
		}
		/// <summary>
		/// Stays null unless tag 2 is present on the wire, so code reading a history entry must
		/// handle a missing data item.
		/// </summary>
		private RedPacketsDataItem _redPacketsDataItem;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"redPacketsDataItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RedPacketsDataItem redPacketsDataItem
		{
			get { return _redPacketsDataItem; }
			set { _redPacketsDataItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
