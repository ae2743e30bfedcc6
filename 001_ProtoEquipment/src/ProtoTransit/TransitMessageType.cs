using System;
using System.Collections.Generic;
namespace ProtoTransit
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TransitMessageType")]
	public class TransitMessageType : global::ProtoBuf.IExtensible
	{
		public TransitMessageType() {}

		private int _C_TRANSITPANEL = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"C_TRANSITPANEL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int C_TRANSITPANEL
		{
			get { return _C_TRANSITPANEL; }
			set { _C_TRANSITPANEL = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
