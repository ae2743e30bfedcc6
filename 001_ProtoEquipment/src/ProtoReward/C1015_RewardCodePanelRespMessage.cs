/*
 * Response carrying a single string under tag 1; the empty string is the default and is not
 * written, so an empty url yields an empty message.
 */
using System;
using System.Collections.Generic;
namespace ProtoReward
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1015_RewardCodePanelRespMessage")]
	public class C1015_RewardCodePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1015_RewardCodePanelRespMessage() {}

		/// <summary>
		/// Any string decodes into this field unchanged, because the class does not check its
		/// format.
		/// </summary>
		private string _url = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string url
		{
			get { return _url; }
			set { _url = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
