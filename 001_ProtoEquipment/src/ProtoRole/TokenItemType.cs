using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TokenItemType")]
	public class TokenItemType : global::ProtoBuf.IExtensible
	{
		public TokenItemType() {}

		private int _BONUS_ITEM = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"BONUS_ITEM", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int BONUS_ITEM
		{
			get { return _BONUS_ITEM; }
			set { _BONUS_ITEM = value; }
		}
		private int _ATTRIBUTE_ITEM = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ATTRIBUTE_ITEM", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ATTRIBUTE_ITEM
		{
			get { return _ATTRIBUTE_ITEM; }
			set { _ATTRIBUTE_ITEM = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
