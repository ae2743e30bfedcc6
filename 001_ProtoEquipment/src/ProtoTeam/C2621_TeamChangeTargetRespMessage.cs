/*
 * Response with a flag under tag 1, failInfo text under tag 2 and indexId under tag 3. Every field
 * is optional and skipped at its default. For example, flag 1 and indexId 4 with no failInfo
 * encode as 0x08 0x01 0x18 0x04.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2621_TeamChangeTargetRespMessage")]
	public class C2621_TeamChangeTargetRespMessage : global::ProtoBuf.IExtensible
	{
		public C2621_TeamChangeTargetRespMessage() {}

		/// <summary>
		/// A plain int with no range check here, so readers must handle any value the sender puts
		/// in it.
		/// </summary>
		private int _flag = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flag
		{
			get { return _flag; }
			set { _flag = value; }
		}
		/// <summary>
		/// Stays "" when tag 2 is missing, so reading it never yields null after deserialization.
		/// </summary>
		private string _failInfo = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"failInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failInfo
		{
			get { return _failInfo; }
			set { _failInfo = value; }
		}
		private int _indexId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
