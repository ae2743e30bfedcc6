using System;
using System.Collections.Generic;
namespace ProtoTml
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UiItem")]
	public class UiItem : global::ProtoBuf.IExtensible
	{
		public UiItem() {}

		private int _limitLevel = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"limitLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int limitLevel
		{
			get { return _limitLevel; }
			set { _limitLevel = value; }
		}
		private int _groupId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int groupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}
		private string _panelName = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"panelName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string panelName
		{
			get { return _panelName; }
			set { _panelName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
