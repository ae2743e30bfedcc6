/*
 * Entry of the transit panel's description list, pairing an integer type with a description
 * string.
 */
using System;
using System.Collections.Generic;
namespace ProtoTransit
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TransitUpDescItem")]
	public class TransitUpDescItem : global::ProtoBuf.IExtensible
	{
		public TransitUpDescItem() {}

		/// <summary>
		/// This class gives the type values no meaning. A type of 0 is the default and is left out
		/// when encoded, so readers see 0 for an unset type.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
