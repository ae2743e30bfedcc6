/*
 * Carries a reply with only an info string under tag 1, so an empty info encodes to zero bytes.
 */
using System;
using System.Collections.Generic;
namespace ProtoMelee
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0284_MeleeApplyCancelRespMessage")]
	public class C0284_MeleeApplyCancelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0284_MeleeApplyCancelRespMessage() {}

		/// <summary>
		/// Initialized to "" to match the DefaultValue attribute, so an omitted tag 1 decodes to ""
		/// and not null.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
