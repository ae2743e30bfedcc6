/*
 * A protobuf-net message of seven optional scalar fields at tags 1 to 7: three ints, three strings
 * and a bool. Nothing here checks the fields or links them to each other; callers fill an instance
 * and protobuf-net encodes each member by its tag. Every field's DefaultValue equals its initial
 * value, so a newly built instance serializes to zero bytes.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0004_ConfirmOptionsNotifyMessage")]
	public class C0004_ConfirmOptionsNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0004_ConfirmOptionsNotifyMessage() {}

		private int _cancel;
		/// <summary>
		/// TwosComplement writes the int as a plain varint. A cancel of 1 becomes the key byte 0x08
		/// followed by 0x01, while a negative value such as -1 is sign-extended to ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cancel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cancel
		{
			get { return _cancel; }
			set { _cancel = value; }
		}

		private string _checkBoxContent = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"checkBoxContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string checkBoxContent
		{
			get { return _checkBoxContent; }
			set { _checkBoxContent = value; }
		}

		private bool _checkBoxSelected;
		/// <summary>
		/// A false value matches the default and is omitted, so a receiver cannot tell an explicit
		/// false from an absent field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"checkBoxSelected", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool checkBoxSelected
		{
			get { return _checkBoxSelected; }
			set { _checkBoxSelected = value; }
		}

		private string _checkBoxTips = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"checkBoxTips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string checkBoxTips
		{
			get { return _checkBoxTips; }
			set { _checkBoxTips = value; }
		}

		private int _confirm;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"confirm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int confirm
		{
			get { return _confirm; }
			set { _confirm = value; }
		}

		private int _originalCmd;
		/// <summary>
		/// The wire identifies a field by its tag number, not by the property name. Renumbering tag
		/// 6 breaks exchange with any peer that still uses the old number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"originalCmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int originalCmd
		{
			get { return _originalCmd; }
			set { _originalCmd = value; }
		}

		private string _tips = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Holds fields read during deserialization whose tags this class does not declare, so
		/// reserializing writes them back out. The store is created lazily when createIfMissing is
		/// true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
