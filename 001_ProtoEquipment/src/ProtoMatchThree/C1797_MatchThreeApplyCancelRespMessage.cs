/*
 * Carries a reply with a text field info and an int field type, which protobuf-net reads and
 * writes through the ProtoMember tags on each property. A field still equal to its DefaultValue is
 * left off the wire.
 */
using System;
using System.Collections.Generic;
namespace ProtoMatchThree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1797_MatchThreeApplyCancelRespMessage")]
	public class C1797_MatchThreeApplyCancelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1797_MatchThreeApplyCancelRespMessage() {}

		private string _info = "";
		/// <summary>
		/// Tag 2 with wire type 2 gives key byte 18, so an info of "ok" encodes as 18, 2 and then
		/// the two UTF-8 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
