/*
 * Groups a name string, a repeated list of TitleItem records and an index id into one protobuf-net
 * message under tags 1 to 3.
 */
using System;
using System.Collections.Generic;
namespace ProtoTitle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TitleBaseItem")]
	public class TitleBaseItem : global::ProtoBuf.IExtensible
	{
		public TitleBaseItem() {}

		private string _titleBaseName = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"titleBaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string titleBaseName
		{
			get { return _titleBaseName; }
			set { _titleBaseName = value; }
		}
		/// <summary>
		/// The list is created once and exposed without a setter, so protobuf-net adds decoded
		/// items into it; deserializing into an instance that already holds items appends rather
		/// than replaces. Each element is its own key 0x12 record, and an empty list writes
		/// nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TitleItem> _titleItem = new global::System.Collections.Generic.List<TitleItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"titleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TitleItem> titleItem
		{
			get { return _titleItem; }
		}
		private int _titleIndexId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"titleIndexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int titleIndexId
		{
			get { return _titleIndexId; }
			set { _titleIndexId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
