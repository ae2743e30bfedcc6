/*
 * Carries map effects as a type number and a list of MapEffectItem entries. The type is omitted at
 * 0, and the list is filled in place on decode.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0210_MapEffectNotifyMessage")]
	public class C0210_MapEffectNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0210_MapEffectNotifyMessage() {}

		/// <summary>
		/// The initializer default(int) is 0 and matches DefaultValue, so a type of 0 is not sent.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Field 2, read-only and filled in place. Entries keep their received order, and an empty
		/// list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MapEffectItem> _mapEffectItems = new global::System.Collections.Generic.List<MapEffectItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"mapEffectItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MapEffectItem> mapEffectItems
		{
			get { return _mapEffectItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
