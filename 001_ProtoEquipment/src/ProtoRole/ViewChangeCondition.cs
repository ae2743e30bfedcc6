using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ViewChangeCondition")]
	public class ViewChangeCondition : global::ProtoBuf.IExtensible
	{
		public ViewChangeCondition() {}

		private int _BASE = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"BASE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int BASE
		{
			get { return _BASE; }
			set { _BASE = value; }
		}
		private int _SOUL = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SOUL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int SOUL
		{
			get { return _SOUL; }
			set { _SOUL = value; }
		}
		private int _VIP = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"VIP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int VIP
		{
			get { return _VIP; }
			set { _VIP = value; }
		}
		private int _PK = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"PK", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PK
		{
			get { return _PK; }
			set { _PK = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
