using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0016_EffectNotifyMessage")]
	public class C0016_EffectNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0016_EffectNotifyMessage() {}

		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _effectId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effectId
		{
			get { return _effectId; }
			set { _effectId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
