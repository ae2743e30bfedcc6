/*
 * Notify message carrying an int newValue under tag 1 and a bool openChest under tag 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0455_QuestRingLuckValueNotifyMessage")]
	public class C0455_QuestRingLuckValueNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0455_QuestRingLuckValueNotifyMessage() {}

		/// <summary>
		/// newValue is omitted at 0 like the other ints, so a receiver cannot tell 0 from absent.
		/// </summary>
		private int _newValue = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"newValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newValue
		{
			get { return _newValue; }
			set { _newValue = value; }
		}
		/// <summary>
		/// openChest is a varint of 0 or 1; true is written as the two bytes 0x10 0x01, and false
		/// is left out entirely.
		/// </summary>
		private bool _openChest = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"openChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool openChest
		{
			get { return _openChest; }
			set { _openChest = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
