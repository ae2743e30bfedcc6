/*
 * A protobuf-net message with three int ids, a repeated list of OtherEffectItem entries, a text
 * string and a voice id under tags 1 to 6. Scalars at their defaults are omitted, and the list is
 * created with the instance and filled in place when decoding.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OtherItem")]
	public class OtherItem : global::ProtoBuf.IExtensible
	{
		public OtherItem() {}

		private int _actionId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"actionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int actionId
		{
			get { return _actionId; }
			set { _actionId = value; }
		}
		/// <summary>
		/// This is stored as a varint under tag 2 and skipped at zero, so a sender that leaves it
		/// at zero transmits no bytes for it.
		/// </summary>
		private int _deathActionId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"deathActionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int deathActionId
		{
			get { return _deathActionId; }
			set { _deathActionId = value; }
		}
		private int _effectId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effectId
		{
			get { return _effectId; }
			set { _effectId = value; }
		}
		/// <summary>
		/// The attribute gives no DataFormat, so the nested messages use the default
		/// length-delimited encoding: each element is written as key byte 34 (tag 4, wire type 2),
		/// then a length, then the element's own fields.
		/// </summary>
		private readonly global::System.Collections.Generic.List<OtherEffectItem> _otherEffectItems = new global::System.Collections.Generic.List<OtherEffectItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"otherEffectItems")]
		public global::System.Collections.Generic.List<OtherEffectItem> otherEffectItems
		{
			get { return _otherEffectItems; }
		}
		/// <summary>
		/// This is empty by default, and an empty string is not written, so a decoded instance
		/// without tag 5 still returns an empty, non-null string.
		/// </summary>
		private string _text = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string text
		{
			get { return _text; }
			set { _text = value; }
		}
		private int _voiceId = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"voiceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int voiceId
		{
			get { return _voiceId; }
			set { _voiceId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
