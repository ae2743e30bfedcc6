/*
 * Response contract carrying a single string, info, under tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoRelationship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1773_RelationshipGiftSendRespMessage")]
	public class C1773_RelationshipGiftSendRespMessage : global::ProtoBuf.IExtensible
	{
		public C1773_RelationshipGiftSendRespMessage() {}

		/// <summary>
		/// A value equal to the declared default is left out when writing. A reply without text
		/// therefore serializes to an empty payload, apart from any preserved extension fields.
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
