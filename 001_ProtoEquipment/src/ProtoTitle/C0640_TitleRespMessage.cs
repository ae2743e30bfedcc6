/*
 * Returns title data as one nested TitleEffectItem for the current title and a list of
 * TitleBaseItem entries. currentTitle is null until set or decoded, and it is omitted from the
 * output when null.
 */
using System;
using System.Collections.Generic;
namespace ProtoTitle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0640_TitleRespMessage")]
	public class C0640_TitleRespMessage : global::ProtoBuf.IExtensible
	{
		public C0640_TitleRespMessage() {}

		private TitleEffectItem _currentTitle;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"currentTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public TitleEffectItem currentTitle
		{
			get { return _currentTitle; }
			set { _currentTitle = value; }
		}
		/// <summary>
		/// Repeated field 2 of TitleBaseItem sub-messages; decoding appends each entry, and an
		/// empty list sends nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TitleBaseItem> _baseItem = new global::System.Collections.Generic.List<TitleBaseItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TitleBaseItem> baseItem
		{
			get { return _baseItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
