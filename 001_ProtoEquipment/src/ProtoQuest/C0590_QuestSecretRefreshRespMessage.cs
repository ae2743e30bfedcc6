/*
 * Response message with the same two fields and tags as C0589_QuestSecretCompleteHonorRespMessage:
 * a success bool and a failureInfo string.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0590_QuestSecretRefreshRespMessage")]
	public class C0590_QuestSecretRefreshRespMessage : global::ProtoBuf.IExtensible
	{
		public C0590_QuestSecretRefreshRespMessage() {}

		/// <summary>
		/// success true encodes as 0x08 0x01; false is omitted.
		/// </summary>
		private bool _success = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}
		/// <summary>
		/// The string starts empty, so reading never yields null for it when tag 2 is absent, and
		/// an empty value is not written.
		/// </summary>
		private string _failureInfo = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"failureInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failureInfo
		{
			get { return _failureInfo; }
			set { _failureInfo = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
