using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0004_ConfirmOptionsNotifyMessage")]
	public class C0004_ConfirmOptionsNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0004_ConfirmOptionsNotifyMessage() {}

		private string _tips = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}
		private int _originalCmd = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"originalCmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int originalCmd
		{
			get { return _originalCmd; }
			set { _originalCmd = value; }
		}
		private int _confirm = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"confirm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int confirm
		{
			get { return _confirm; }
			set { _confirm = value; }
		}
		private bool _cancel = default(bool);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cancel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool cancel
		{
			get { return _cancel; }
			set { _cancel = value; }
		}
		private string _checkBoxTips = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"checkBoxTips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string checkBoxTips
		{
			get { return _checkBoxTips; }
			set { _checkBoxTips = value; }
		}
		private bool _checkBoxSelected = default(bool);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"checkBoxSelected", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool checkBoxSelected
		{
			get { return _checkBoxSelected; }
			set { _checkBoxSelected = value; }
		}
		private string _checkBoxContent = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"checkBoxContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string checkBoxContent
		{
			get { return _checkBoxContent; }
			set { _checkBoxContent = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
