/*
 * Response with an integer state and a text info field, tags 1 and 2, both optional.
 */
using System;
using System.Collections.Generic;
namespace ProtoShop
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0472_ShopRefreshRespMessage")]
	public class C0472_ShopRefreshRespMessage : global::ProtoBuf.IExtensible
	{
		public C0472_ShopRefreshRespMessage() {}

		/// <summary>
		/// The state values are plain integers with no enum here. 0 equals the default, is never
		/// written, and decodes the same as a missing field.
		/// </summary>
		private int _state = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		/// <summary>
		/// An empty info is skipped on write and reads back as an empty string.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
