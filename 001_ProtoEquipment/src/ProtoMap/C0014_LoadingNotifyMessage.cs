using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0014_LoadingNotifyMessage")]
	public class C0014_LoadingNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0014_LoadingNotifyMessage() {}

		private float _loadingTime = default(float);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loadingTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float loadingTime
		{
			get { return _loadingTime; }
			set { _loadingTime = value; }
		}
		private string _tips = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}
		private int _completeEvent = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"completeEvent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int completeEvent
		{
			get { return _completeEvent; }
			set { _completeEvent = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
