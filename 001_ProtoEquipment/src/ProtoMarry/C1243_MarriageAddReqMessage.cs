/*
 * Sends one free-text detail string as an optional field. There is no length limit here, so any
 * bound on the text is up to the code that handles it.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarry
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1243_MarriageAddReqMessage")]
	public class C1243_MarriageAddReqMessage : global::ProtoBuf.IExtensible
	{
		public C1243_MarriageAddReqMessage() {}

		/// <summary>
		/// An empty detail equals the declared default and is omitted. The receiver gets an empty
		/// string, never null.
		/// </summary>
		private string _detail = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
