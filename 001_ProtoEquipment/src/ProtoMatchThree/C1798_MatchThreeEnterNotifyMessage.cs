using System;
using System.Collections.Generic;
namespace ProtoMatchThree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1798_MatchThreeEnterNotifyMessage")]
	public class C1798_MatchThreeEnterNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1798_MatchThreeEnterNotifyMessage() {}

		private int _COMMAND_ID = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"COMMAND_ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int COMMAND_ID
		{
			get { return _COMMAND_ID; }
			set { _COMMAND_ID = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
