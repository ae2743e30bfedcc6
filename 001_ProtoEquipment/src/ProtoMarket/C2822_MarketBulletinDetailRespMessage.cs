/*
 * Detail reply holding a shared base item, an integer status and a text content, serialized by
 * protobuf-net under tags 1 to 3.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2822_MarketBulletinDetailRespMessage")]
	public class C2822_MarketBulletinDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2822_MarketBulletinDetailRespMessage() {}

		/// <summary>
		/// Null when the sender leaves field 1 out, since the member has no initializer.
		/// </summary>
		private MarketBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		private int _status = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// Defaults to the empty string; protobuf-net writes it as a length-prefixed UTF-8 string
		/// and skips it when it equals "", so an empty content costs no bytes.
		/// </summary>
		private string _content = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
