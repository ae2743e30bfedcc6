/*
 * Response carrying two optional TokenTypeValueItem messages and a repeated list of RecoveryItem
 * entries, which protobuf-net decodes under tags 1 to 3.
 */
using System;
using System.Collections.Generic;
namespace ProtoRevovery
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0983_RecoveryPanelRespMessage")]
	public class C0983_RecoveryPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0983_RecoveryPanelRespMessage() {}

		/// <summary>
		/// Both token fields start null and stay null when their tag is absent, so readers must
		/// null-check them before use.
		/// </summary>
		private ProtoCommon.TokenTypeValueItem _perfectRecoveryToken;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"perfectRecoveryToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem perfectRecoveryToken
		{
			get { return _perfectRecoveryToken; }
			set { _perfectRecoveryToken = value; }
		}
		private ProtoCommon.TokenTypeValueItem _recoveryToken;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"recoveryToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem recoveryToken
		{
			get { return _recoveryToken; }
			set { _recoveryToken = value; }
		}
		/// <summary>
		/// Readonly list that decoding fills by appending. Each RecoveryItem is one
		/// length-delimited tag-3 record (key 0x1A), and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RecoveryItem> _item = new global::System.Collections.Generic.List<RecoveryItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RecoveryItem> item
		{
			get { return _item; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
