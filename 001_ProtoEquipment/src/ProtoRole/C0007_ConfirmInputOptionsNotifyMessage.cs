using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0007_ConfirmInputOptionsNotifyMessage")]
	public class C0007_ConfirmInputOptionsNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0007_ConfirmInputOptionsNotifyMessage() {}

		private string _tips = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}
		private string _inputName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inputName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string inputName
		{
			get { return _inputName; }
			set { _inputName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
