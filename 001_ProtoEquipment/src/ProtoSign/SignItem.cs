using System;
using System.Collections.Generic;
namespace ProtoSign
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SignItem")]
	public class SignItem : global::ProtoBuf.IExtensible
	{
		public SignItem() {}

		private int _indexId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		private int _signState = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"signState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int signState
		{
			get { return _signState; }
			set { _signState = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
