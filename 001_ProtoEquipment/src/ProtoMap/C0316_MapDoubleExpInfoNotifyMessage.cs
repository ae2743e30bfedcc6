using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0316_MapDoubleExpInfoNotifyMessage")]
	public class C0316_MapDoubleExpInfoNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0316_MapDoubleExpInfoNotifyMessage() {}

		private readonly global::System.Collections.Generic.List<int> _doubleExpGoods = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"doubleExpGoods", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> doubleExpGoods
		{
			get { return _doubleExpGoods; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
