/*
 * Notification message for a quick-buy confirmation. It carries a tips string, the command number
 * it refers to and a confirm value held as an int. Each field is optional on the wire, and a
 * missing one reads back as the empty string or zero.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuickBuy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0161_QuickBuyConfirmOptionsNotifyMessage")]
	public class C0161_QuickBuyConfirmOptionsNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0161_QuickBuyConfirmOptionsNotifyMessage() {}

		private string _tips = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}
		private int _originalCmd = default(int);
		/// <summary>
		/// Holds a command number as a plain int. Nothing in this class ties it to a command enum,
		/// so any value passes through a round trip unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"originalCmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int originalCmd
		{
			get { return _originalCmd; }
			set { _originalCmd = value; }
		}
		/// <summary>
		/// This is an integer rather than a bool, so values other than zero and one pass through
		/// exactly as sent. Zero is also what an absent field reads back as.
		/// </summary>
		private int _confirm = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"confirm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int confirm
		{
			get { return _confirm; }
			set { _confirm = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
