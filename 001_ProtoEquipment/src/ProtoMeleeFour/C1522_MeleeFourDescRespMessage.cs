/*
 * Carries one optional text field, desc, under wire tag 1. A reader that gets a body without that
 * tag sees the empty string the field starts with, not null.
 */
using System;
using System.Collections.Generic;
namespace ProtoMeleeFour
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1522_MeleeFourDescRespMessage")]
	public class C1522_MeleeFourDescRespMessage : global::ProtoBuf.IExtensible
	{
		public C1522_MeleeFourDescRespMessage() {}

		private string _desc = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// Holds fields with unknown tags read from the wire, so they are written back out if this
		/// message is serialised again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
