/*
 * Delivers an info text and an agree flag. An agree value of false and an empty info both match
 * their defaults and are not written, so a minimal message carries only the fields that were set.
 */
using System;
using System.Collections.Generic;
namespace ProtoMaster
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2942_MasterApprenticeAddReplyNotifyMessage")]
	public class C2942_MasterApprenticeAddReplyNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C2942_MasterApprenticeAddReplyNotifyMessage() {}

		private string _info = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// Because false is never sent, a refusal and a message missing this field decode
		/// identically as false.
		/// </summary>
		private bool _agree = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"agree", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool agree
		{
			get { return _agree; }
			set { _agree = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
