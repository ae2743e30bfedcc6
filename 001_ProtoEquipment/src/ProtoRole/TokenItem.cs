/*
 * Item contract of three optional ints: tokenType, tokenValue and tokenItemType at tags 1 to 3,
 * each a two's-complement varint. A field equal to 0 is not written, and on decode an absent field
 * stays 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TokenItem")]
	public class TokenItem : global::ProtoBuf.IExtensible
	{
		public TokenItem() {}

		private int _tokenType = default(int);
		/// <summary>
		/// tokenType = 3 encodes as 08 03.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenType
		{
			get { return _tokenType; }
			set { _tokenType = value; }
		}
		private int _tokenValue = default(int);
		/// <summary>
		/// Tag 2, key 0x10; tokenValue = 300 adds 10 AC 02, and a negative value takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tokenValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenValue
		{
			get { return _tokenValue; }
			set { _tokenValue = value; }
		}
		/// <summary>
		/// Has no initializer, but the field still starts at 0, so it matches the declared default
		/// and is skipped until set.
		/// </summary>
		private int _tokenItemType;
		/// <summary>
		/// Tag 3, key 0x18, encoded the same way as the other two ints.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tokenItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenItemType
		{
			get { return _tokenItemType; }
			set { _tokenItemType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
