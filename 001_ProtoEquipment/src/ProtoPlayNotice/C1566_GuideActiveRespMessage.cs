/*
 * Holds one string, conditionValue, as protobuf-net field 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoPlayNotice
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1566_GuideActiveRespMessage")]
	public class C1566_GuideActiveRespMessage : global::ProtoBuf.IExtensible
	{
		public C1566_GuideActiveRespMessage() {}

		private string _conditionValue = "";
		/// <summary>
		/// It is written length-delimited as UTF-8 with key byte 0x0A. An empty value is omitted
		/// and reads back as the empty initial string. Any structure inside the text is not parsed
		/// here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"conditionValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string conditionValue
		{
			get { return _conditionValue; }
			set { _conditionValue = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
