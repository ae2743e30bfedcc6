/*
 * One wardrobe entry, received as the repeated tag 3 of C1420_WardrobeNotifyMessage. It holds an
 * instance id string, a level, an optional nested token record, an index, a function type and a
 * type at tags 1 to 6. The indexId, funcType and instanceId fields share their names with the
 * fields of the change request and reply.
 */
using System;
using System.Collections.Generic;
namespace ProtoWardrobe
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WardrobeInfoItem")]
	public class WardrobeInfoItem : global::ProtoBuf.IExtensible
	{
		public WardrobeInfoItem() {}

		private string _instanceId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// Nested message at tag 3. It stays null when absent, and its length-delimited body is
		/// written only when it is set.
		/// </summary>
		private ProtoCommon.TokenTypeValueItem _tokenTypeItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tokenTypeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem tokenTypeItem
		{
			get { return _tokenTypeItem; }
			set { _tokenTypeItem = value; }
		}
		/// <summary>
		/// Tag 4 here, while indexId is tag 1 in both C1422 messages.
		/// </summary>
		private int _indexId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		/// <summary>
		/// Tag 5 here, tag 3 in C1422_WardrobeChangeReqMessage and tag 2 in its reply.
		/// </summary>
		private int _funcType = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"funcType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int funcType
		{
			get { return _funcType; }
			set { _funcType = value; }
		}
		/// <summary>
		/// Varint at tag 6: a value of 1 encodes as key 0x30 and byte 0x01, and 0 is omitted.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
