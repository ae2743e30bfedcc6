/*
 * Response message with a single info string under tag 1, plus an extension object that keeps
 * unknown fields.
 */
using System;
using System.Collections.Generic;
namespace ProtoTransfer
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1741_TransferAskRespMessage")]
	public class C1741_TransferAskRespMessage : global::ProtoBuf.IExtensible
	{
		public C1741_TransferAskRespMessage() {}

		private string _info = "";
		/// <summary>
		/// An empty info string is the default and is not written. An empty reply therefore decodes
		/// back to an empty string, not null.
		/// </summary>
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
