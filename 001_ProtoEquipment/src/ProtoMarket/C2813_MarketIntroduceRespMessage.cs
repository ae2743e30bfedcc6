/*
 * Response message holding one optional string, desc, at tag 1; an empty desc is not written, and
 * an absent field reads back as an empty string.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2813_MarketIntroduceRespMessage")]
	public class C2813_MarketIntroduceRespMessage : global::ProtoBuf.IExtensible
	{
		public C2813_MarketIntroduceRespMessage() {}

		private string _desc = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// Keeps any fields beyond desc that a peer sends, so they are written back out on
		/// re-serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
