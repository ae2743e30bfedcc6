/*
 * Defines a protobuf-net message contract with two repeated lists of nested item contracts, one
 * string field and one integer field. protobuf-net builds an instance through the no-argument
 * constructor, then fills it through the setters and list getters. On the wire, each field is
 * identified by the tag number in its ProtoMember attribute, not by the property name.
 */
using System;
using System.Collections.Generic;
namespace ProtoRedPackets
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0720_RedPacketsPanelRespMessage")]
	public class C0720_RedPacketsPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0720_RedPacketsPanelRespMessage() {}

		/// <summary>
		/// The list is readonly and has only a getter, so protobuf-net adds decoded entries to this
		/// same instance in wire order. Deserializing into an object that already holds entries
		/// appends to them instead of replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RedPacketsHistoryItem> _redPacketsHistoryItem = new global::System.Collections.Generic.List<RedPacketsHistoryItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"redPacketsHistoryItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RedPacketsHistoryItem> redPacketsHistoryItem
		{
			get { return _redPacketsHistoryItem; }
		}
		private readonly global::System.Collections.Generic.List<RedPacketsItem> _redPacketsItem = new global::System.Collections.Generic.List<RedPacketsItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"redPacketsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RedPacketsItem> redPacketsItem
		{
			get { return _redPacketsItem; }
		}
		/// <summary>
		/// maxGem travels as a length-prefixed string, not a number. Because DefaultValue matches
		/// the initializer, an empty value is left out when writing.
		/// </summary>
		private string _maxGem = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxGem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string maxGem
		{
			get { return _maxGem; }
			set { _maxGem = value; }
		}
		private int _tokenType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenType
		{
			get { return _tokenType; }
			set { _tokenType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
