/*
 * Carries a reply with one optional string desc under tag 1; an empty desc is not written and
 * reads back as the initializer's "".
 */
using System;
using System.Collections.Generic;
namespace ProtoMelee
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0282_MeleeDescRespMessage")]
	public class C0282_MeleeDescRespMessage : global::ProtoBuf.IExtensible
	{
		public C0282_MeleeDescRespMessage() {}

		/// <summary>
		/// Starts as "" so a reply without tag 1 still yields a non-null desc.
		/// </summary>
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
