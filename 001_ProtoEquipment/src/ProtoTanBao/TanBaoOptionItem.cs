using System;
using System.Collections.Generic;
namespace ProtoTanBao
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TanBaoOptionItem")]
	public class TanBaoOptionItem : global::ProtoBuf.IExtensible
	{
		public TanBaoOptionItem() {}

		private int _times = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
