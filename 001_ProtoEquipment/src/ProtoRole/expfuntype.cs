using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"expfuntype")]
	public class expfuntype : global::ProtoBuf.IExtensible
	{
		public expfuntype() {}

		private int _MASTER_EXP = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MASTER_EXP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int MASTER_EXP
		{
			get { return _MASTER_EXP; }
			set { _MASTER_EXP = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
