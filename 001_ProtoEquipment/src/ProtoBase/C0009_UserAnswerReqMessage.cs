/*
 * A protobuf-net message with an int type at tag 1, a bool confirm at tag 2 and a string parameter
 * at tag 3. The explicit default(...) initializers give the same values the runtime would assign
 * anyway, so an untouched instance still serializes to nothing.
 */
using System;
using System.Collections.Generic;
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0009_UserAnswerReqMessage")]
	public class C0009_UserAnswerReqMessage : global::ProtoBuf.IExtensible
	{
		public C0009_UserAnswerReqMessage() {}

		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private bool _confirm = default(bool);
		/// <summary>
		/// confirm is a bool here. When true it is sent as the key 0x10 followed by 0x01; when
		/// false it is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"confirm", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool confirm
		{
			get { return _confirm; }
			set { _confirm = value; }
		}
		private string _parameter = string.Empty;
		/// <summary>
		/// parameter at tag 3 (key 0x1A) is written only when it is non-empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"parameter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string parameter
		{
			get { return _parameter; }
			set { _parameter = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
