using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0022_WebViewOpenNotifyMessage")]
	public class C0022_WebViewOpenNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0022_WebViewOpenNotifyMessage() {}

		private bool _weixinInstalled = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"weixinInstalled", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool weixinInstalled
		{
			get { return _weixinInstalled; }
			set { _weixinInstalled = value; }
		}
		private int _browserType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"browserType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int browserType
		{
			get { return _browserType; }
			set { _browserType = value; }
		}
		private string _url = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string url
		{
			get { return _url; }
			set { _url = value; }
		}
		private string _url2 = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"url2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string url2
		{
			get { return _url2; }
			set { _url2 = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
